namespace ClientRepository
{
    // The user's answer in a dialog: IPTAL when it was cancelled or closed, EVET when it was
    // confirmed.
    public enum Secim
    {
        IPTAL,
        EVET
    }
}
