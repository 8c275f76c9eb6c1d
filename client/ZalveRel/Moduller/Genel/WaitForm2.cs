namespace ZalveRel.Moduller.Genel
{
    // The program's wait form under the name the plan screens show it by.
    public class WaitForm2 : ZalveRel.WaitForm2
    {
    }
}
