namespace HelperLib.Enums
{
    /// <summary>
    /// Kind of write. Controller.Create passes Save and the models test Create/New,
    /// so the create names share one value (likewise for update and delete).
    /// </summary>
    public enum CRUDMode
    {
        Create = 0,
        New = Create,
        NEW = Create,
        Save = Create,
        SystemCreate = Create,

        Update = 1,
        Edit = Update,
        EDIT = Update,

        Delete = 2,
        DELETE = Delete
    }
}
