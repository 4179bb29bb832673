using System;
using System.Reflection;

namespace TestShared
{
    /// <summary>Test helper: reads private fields of the forms under test.</summary>
    public static class Felder
    {
        /// <summary>Reads a private field (of a form or of the WinForms implementation); null if there is none.</summary>
        public static object Feld(object o, string sName)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return fi.GetValue(o);
            }
            return null;
        }
    }
}
