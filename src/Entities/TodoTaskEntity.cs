/*
 * Row type with integer Id, application and owner strings.
 */
namespace GALREVAN.PersonalizationService.Entities;

public class TodoTaskEntity
{
    public int Id { get; set; }

    public string ApplicationId { get; set; } = default!;

    public string OwnerId { get; set; } = default!;
}
