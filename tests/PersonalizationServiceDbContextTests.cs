/*
 * Tests the context against a private in-memory SQLite database that Open builds and each test
 * disposes with using. One test checks rows are filtered by application and owner; the other
 * checks the model's indexes.
 */
using Microsoft.EntityFrameworkCore;

namespace GALREVAN.PersonalizationService.DB;

[TestClass]
public class PersonalizationServiceDbContextTests
{
    static PersonalizationServiceDbContext Open()
    {
        PersonalizationServiceDbContext db = new(new DbContextOptionsBuilder<PersonalizationServiceDbContext>().UseSqlite("DataSource=:memory:").Options);
        // The in-memory database lives only while a connection is open, so it stays open until
        // disposal.
        db.Database.OpenConnection();
        db.Database.EnsureCreated();
        return db;
    }

    [TestMethod]
    public void RowsAreReadBackByOwnerAndApplication()
    {
        using var db = Open();
        // Each of the four application/owner pairs goes once into each table, so ("a","b") matches
        // exactly one row per table.
        foreach (var (app, owner) in new[] { ("a", "a"), ("a", "b"), ("b", "a"), ("b", "b") })
        {
            db.MyFavorites.Add(new() { ApplicationId = app, OwnerId = owner });
            db.TodoTasks.Add(new() { ApplicationId = app, OwnerId = owner });
            db.MyFilters.Add(new() { ApplicationId = app, OwnerId = owner });
        }
        db.SaveChanges();
        Assert.AreEqual(1, db.MyFavorites.Count(r => r.ApplicationId == "a" && r.OwnerId == "b"));
        Assert.AreEqual(1, db.TodoTasks.Count(r => r.ApplicationId == "a" && r.OwnerId == "b"));
        Assert.AreEqual(1, db.MyFilters.Count(r => r.ApplicationId == "a" && r.OwnerId == "b"));
    }

    [TestMethod]
    public void EachTableHasOneIndexPerColumn()
    {
        using var db = Open();
        // Single throws on a composite index; the joined names require exactly two indexes,
        // ApplicationId then OwnerId.
        foreach (var type in db.Model.GetEntityTypes())
            Assert.AreEqual("ApplicationId OwnerId", string.Join(" ", type.GetIndexes().Select(i => i.Properties.Single().Name)));
    }
}
