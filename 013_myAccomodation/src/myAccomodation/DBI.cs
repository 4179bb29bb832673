/*
 * Maps the public properties of any object to dbfield arrays by reflection and moves values
 * between objects and those arrays. getDbFields names one dbfield per property, skipping names
 * that start with an underscore and, on request, the id property. fillValues then reads each value
 * through the property getter. setValues writes values taken from a FormDataHandler through the
 * setters, found in a lowercase-keyed method table that getMethodInfo can also build in advance.
 * getFieldsAsString turns the settable properties into a comma-separated column list, and the
 * arrays returned here can hold null entries that readers skip, as fillValues and setValues do.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace myAccomodation
{
    public class DBI
    {
        /// <summary>
        /// Sizes the array to the property count, minus one when bExcludeId is set and a property
        /// named id in any case exists, and fills it from index 0 with only the names that pass the
        /// filters. Skipped underscore names leave trailing slots null: properties Id, Name, _tmp
        /// with bExcludeId true give a length-2 array holding Name and null; with false it is
        /// length 3 holding Id, Name and null.
        /// </summary>
        public static dbfield[] getDbFields(PropertyInfo[] fieldnames, bool bExcludeId)
        {
            dbfield[] dbf = new dbfield[bExcludeId && Array.Exists(fieldnames, p => p.Name.ToLower().Equals("id")) ? fieldnames.Length - 1 : fieldnames.Length]; // for each field a db-field is needed
            int index = 0;
            for (int i = 0; i < fieldnames.Length; i++)
            {
                if (bExcludeId)
                {
                    if (fieldnames[i].Name.ToLower().Equals("id"))
                    {
                        continue;
                    }
                }
                // Underscore-prefixed properties never get a dbfield, whatever bExcludeId says,
                // and the array size does not subtract them.
                if (fieldnames[i].Name.ToLower().StartsWith("_"))
                {
                    continue;
                }
                dbf[index] = new dbfield();

                if (fieldnames != null && index < dbf.Length)
                {
                    dbf[index].setFieldname(fieldnames[i].Name);
                }
                index++;
            }

            return dbf;
        }

        public dbfield[] fillValues(object newdata, bool bExcludeId)
        {
            return fillValues(newdata, bExcludeId, null);
        }

        /// <summary>
        /// Builds the dbfields for newdata's properties and fills each remaining one with the value
        /// from its public getter get_&lt;Name&gt;, matched in the exact case of the property name.
        /// Names in excludes are compared case-insensitively and their entries set to null rather
        /// than removed, so the array keeps its length and the caller finds nulls in those
        /// positions.
        /// </summary>
        public dbfield[] fillValues(object newdata, bool bExcludeId, String[] excludes)
        {
            dbfield[] dbf = getDbFields(newdata.GetType().GetProperties(), bExcludeId); // for each field a db-field is needed
            MethodInfo[] methods = newdata.GetType().GetMethods();
            for (int i = 0; i < dbf.Length; i++)
            {
                // Null slots here are the trailing ones getDbFields left unfilled after skipping
                // underscore properties.
                if (dbf[i] == null)
                {
                    continue; // skip if field is to be excluded (id)
                }
                if (bExcludeId && dbf[i].getFieldname().ToLower().Equals("id") || dbf[i].getFieldname().ToLower().StartsWith("_"))
                {
                    continue;
                }
                if (excludes != null)
                {
                    foreach (string instr in excludes)
                    {
                        if (dbf[i] != null && dbf[i].getFieldname().ToLower().Equals(instr.ToLower()))
                        {
                            dbf[i] = null;
                        }
                    }
                }

                foreach (MethodInfo m in methods)
                {
                    if (dbf[i] != null && m.Name.Equals(String.Format("get_{0}", dbf[i].getFieldname())))
                    {
                        // The getter's return value is stored as is, null included; Invoke wraps
                        // an exception thrown by the getter in a TargetInvocationException.
                        dbf[i].setValue(m.Invoke(newdata, null));
                        break;
                    }
                }
            }

            return dbf;
        }

        /// <summary>
        /// Returns a Hashtable from each public method name, lowercased, to its MethodInfo, the
        /// lookup shape the four-argument setValues expects. Hashtable.Add throws ArgumentException
        /// on a duplicate key, so a type with overloaded public methods, or names differing only in
        /// case, makes this call fail.
        /// </summary>
        public static Hashtable getMethodInfo(object o)
        {
            dbfield[] dbf = getDbFields(o.GetType().GetProperties(), false);
            MethodInfo[] methods = o.GetType().GetMethods();
            Hashtable ht = new Hashtable();
            foreach (MethodInfo m in methods)
            {
                ht.Add(m.Name.ToLower(), m);
            }

            return ht;
        }



        //////////////////////////////////////////////////
        //          M E T H O D E N
        /////////////////////////////////////////////////

        /// <summary>
        /// Liefert dbfield für die setter-Methoden
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static dbfield[] getFields(object o)
        {
            return getDbFields(o.GetType().GetProperties(), false);
        }

        /// <summary>
        /// Builds the dbfields and the lowercased method table for o's type on every call and then
        /// delegates; the duplicate-name rule of getMethodInfo applies while the table is filled.
        /// </summary>
        public Object setValues(Object o, FormDataHandler fdh)
        {
            dbfield[] dbf = getDbFields(o.GetType().GetProperties(), false);
            MethodInfo[] methods = o.GetType().GetMethods();
            Hashtable ht = new Hashtable();

            foreach (MethodInfo m in methods)
            {
                ht.Add(m.Name.ToLower(), m);
            }
            return setValues(o, fdh, dbf, ht);
        }

        /// <summary>
        /// For each non-null dbfield, looks up set_&lt;name&gt; in ht by lowercase key, then
        /// requires the exact-case name to match before invoking it with the value fdh.get returns
        /// for that field name. Properties without a matching setter stay untouched, and the value
        /// must already fit the setter's parameter type or Invoke throws. Returns the same object
        /// o.
        /// </summary>
        public Object setValues(Object o, FormDataHandler fdh, dbfield[] dbf, Hashtable ht)
        {
            for (int i = 0; i < dbf.Length; i++)
            {
                if (dbf[i] != null)
                {
                    MethodInfo m = (MethodInfo)ht[String.Format("set_{0}", dbf[i].getFieldname().ToLower())];
                    if (m != null && m.Name.Equals(String.Format("set_{0}", dbf[i].getFieldname())))
                    {
                        m.Invoke(o, new object[] { fdh.get(dbf[i].getFieldname()) });
                    }
                }
            }

            return o;
        }

        /// <summary>
         /// Liefert Object-Properties als Tabspalten denen der Alias vorangestellt wird
         /// </summary>
         /// <param name="o"></param>
         /// <returns></returns>
        public static string getFieldsAsString(object o)
        {
            return getFieldsAsString(o, null);
        }

        public static string getFieldsAsString(object o, List<PairsStruct> listNumberedFields)
        {
            return getFieldsAsString(o, listNumberedFields, "");
        }

        /// <summary>
        /// Builds a comma-separated column list from the public setters of o, each prefixed with
        /// alias. When listNumberedFields maps a property, its entry becomes alias, mapped
        /// expression, " as " and the property name: alias "e." with Nr mapped to "renr" gives
        /// "e.renr as Nr", while an unmapped Bez gives "e.Bez". Column order follows GetMethods,
        /// which .NET does not guarantee.
        /// </summary>
        public static string getFieldsAsString(object o, List<PairsStruct> listNumberedFields, string alias)
        {
            MethodInfo[] methods = o.GetType().GetMethods();
            List<String> results = new List<String>();

            bool bFirst = true;
            StringBuilder sb = new StringBuilder();
            Hashtable htNumbers = null;
            // A duplicate field in listNumberedFields makes Hashtable.Add throw here, outside the
            // try block.
            if (listNumberedFields != null && listNumberedFields.Count > 0)
            {
                htNumbers = new Hashtable();
                foreach (PairsStruct ps in listNumberedFields)
                {
                    htNumbers.Add(ps.field, ps.alias);
                }
            }
            // Any exception stops the loop and the columns built so far are returned; the
            // exception itself is discarded.
            try
            {
                foreach (MethodInfo m in methods)
                {
                    if (m.Name.StartsWith("set_"))
                    {
                        //muss sicherstellen, dass die Methode nicht setArrayitems ist
                        if (m.Name.Substring(4, 1).Equals("_"))
                        {
                            // A fifth character of "_" means a property name starting with an
                            // underscore, the same names getDbFields skips.
                            continue;
                        }
                        if (!bFirst)
                        {
                            sb.Append(",");
                        }
                        if (htNumbers != null)
                        {
                            if (htNumbers.ContainsKey(m.Name.Replace("set_", "")))
                            {
                                sb.Append(alias).Append(htNumbers[m.Name.Replace("set_", "")]).Append(" as ").Append(m.Name.Replace("set_", ""));
                            }
                            else
                            {
                                sb.Append(alias).Append(m.Name.Replace("set_", ""));
                            }
                        }
                        else
                        {
                            sb.Append(alias).Append(m.Name.Replace("set_", ""));
                        }
                        bFirst = false;
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return sb.ToString();
        }
    }
}
