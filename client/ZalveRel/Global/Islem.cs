namespace ZalveRel.Global
{
    // What an edit window is opened for: a new record, or a change to an existing one.
    public enum Islem
    {
        NONE,
        INSERT,
        EDIT
    }
}
