using System;

namespace ControllerLib.Attributes.Methods
{
    /// <summary>
    /// Marks a controller method that is offered as a service operation, with the type it returns.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ServiceAttribute : Attribute
    {
        public Type ReturnType { get; set; }
    }
}
