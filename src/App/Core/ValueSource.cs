namespace App.Core
{
    /// <summary>
    /// Where a script column takes its value from: a slot of IndexDefinition.BuildRow, or the
    /// script's parameter (slot 0, which BuildRow leaves empty).
    /// </summary>
    public enum ValueSource
    {
        Parameter = 0,
        Name = 1,
        Subject = 2,
        Remark = 3,
        Owner = 4,
        Title = 5,
        Version = 6
    }
}
