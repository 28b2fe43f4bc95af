namespace HelperLib.Enums
{
    /// <summary>
    /// Form action, shown as the submit button's caption (Action.X.GetText()).
    /// </summary>
    public enum Action
    {
        Create,
        Update
    }
}
