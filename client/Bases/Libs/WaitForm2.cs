namespace Bases.Libs
{
    // The program's wait form under the name the plan and restriction screens show it by.
    public class WaitForm2 : ZalveRel.WaitForm2
    {
    }
}
