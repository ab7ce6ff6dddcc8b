using Microsoft.EntityFrameworkCore;
using GALREVAN.PersonalizationService.Entities;

namespace GALREVAN.PersonalizationService.DB;

public class PersonalizationServiceDbContext : DbContext
{
    /// <summary>
    /// The caller supplies the provider and connection settings in the options, and the constructor
    /// only passes them to DbContext.
    /// </summary>
    public PersonalizationServiceDbContext(DbContextOptions<PersonalizationServiceDbContext> options) : base(options)
    {
    }

    /// <summary>
    /// The `default!` only silences nullable warnings, because DbContext assigns its DbSet
    /// properties itself when it is constructed.
    /// </summary>
    public DbSet<MyFavoriteEntity> MyFavorites { get; set; } = default!;
    
    public DbSet<TodoTaskEntity> TodoTasks { get; set; } = default!;
    

    public DbSet<MyFilterEntity> MyFilters { get; set; } = default!;

    /// <summary>
    /// Each HasIndex call makes a separate, non-unique, single-column index rather than one
    /// composite index.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
            modelBuilder.Entity<MyFavoriteEntity>()
                .HasIndex(b => b.ApplicationId);
            modelBuilder.Entity<MyFavoriteEntity>()
                .HasIndex(b => b.OwnerId);
            modelBuilder.Entity<TodoTaskEntity>()
                .HasIndex(b => b.ApplicationId);
            modelBuilder.Entity<TodoTaskEntity>()
                .HasIndex(b => b.OwnerId);
            modelBuilder.Entity<MyFilterEntity>()
                .HasIndex(b => b.ApplicationId);
            modelBuilder.Entity<MyFilterEntity>()
                .HasIndex(b => b.OwnerId);

    }
}
