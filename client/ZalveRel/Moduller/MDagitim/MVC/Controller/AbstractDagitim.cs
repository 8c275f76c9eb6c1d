namespace ZalveRel.Moduller.MDagitim.MVC.Controller
{
    /// <summary>
    /// Tells that a new distribution was made, with its id.
    /// </summary>
    public delegate void DagitimComplateHandler(int dagitimId);

    // A kind of distribution the screen makes: init prepares it, yeni lets the user make a new one and
    // raises onchangeDagitimComplate when one is made.
    public abstract class AbstractDagitim
    {
        public event DagitimComplateHandler onchangeDagitimComplate;

        public abstract void init(object parametre);

        public abstract void yeni();

        protected void dagitimTamam(int dagitimId) => onchangeDagitimComplate?.Invoke(dagitimId);
    }
}
