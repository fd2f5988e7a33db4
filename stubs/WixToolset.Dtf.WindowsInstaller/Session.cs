// Stand-in for WixToolset.Dtf.WindowsInstaller (the Windows Installer engine's custom-action API),
// which is not served here. It holds only what 002_AutoMacroDeploy calls: Session, CustomActionData,
// CustomActionAttribute and ActionResult.
using System;
using System.Collections.Generic;

namespace WixToolset.Dtf.WindowsInstaller
{
    /// <summary>What a custom action returns to the installer.</summary>
    public enum ActionResult
    {
        Success,
        Failure,
    }

    /// <summary>Marks a method as a custom-action entry point.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CustomActionAttribute : Attribute
    {
    }

    /// <summary>The values handed to a deferred custom action.</summary>
    public class CustomActionData : Dictionary<string, string>
    {
    }

    /// <summary>
    /// An installer session. An immediate session reads its properties; a deferred one (made with
    /// CustomActionData) throws on the property indexer, as the engine does, and is read through
    /// CustomActionData instead.
    /// </summary>
    public class Session
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();
        private readonly bool deferred;

        public Session()
        {
            CustomActionData = new CustomActionData();
        }

        public Session(CustomActionData customActionData)
        {
            CustomActionData = customActionData;
            deferred = true;
        }

        public CustomActionData CustomActionData { get; }

        public string this[string property]
        {
            get
            {
                if (deferred)
                    throw new InvalidOperationException($"Cannot access session property '{property}' in a deferred custom action.");
                return properties.TryGetValue(property, out var value) ? value : "";
            }
            set { properties[property] = value; }
        }

        /// <summary>Writes a line to the installer log (the console here).</summary>
        public void Log(string msg)
        {
            Console.WriteLine(msg);
        }
    }
}
