/*
 * Loads assemblies embedded as manifest resources of the executing assembly, reading each from its
 * stream into a byte array and passing it to Assembly.Load. ManifestList_DLL lazily caches the
 * resource names ending in ".dll"; loadRef() loads all of them, while loadRef(string) loads the
 * one whose name matches a requested assembly name and returns it, or null. ManifestList caches
 * every resource name after cutting a prefix sized by the entry assembly's simple name. Errors are
 * logged and swallowed rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;

namespace GrayWolf
{
    public static class LoadRefs
    {

        #region Constant
        /// <summary>
        /// Filled on the first successful read of the matching property and never refreshed
        /// afterwards.
        /// </summary>
        static string[] _manifestList = null;
        static string[] _manifestList_dll = null;
        #endregion
        #region Method
        /// <summary>
        /// Load all reference from assembly source
        /// </summary>
        public static void loadRef()
        {
            try
            {
                // Keys count up from 1 in the order the names are listed, so the loads below
                // follow that order.
                SortedList<int, Stream> sl_tmp = new SortedList<int, Stream>();
                int i_tmp = 1;
                Stream s_tmp;
                foreach (string t_tmp in LoadRefs.ManifestList_DLL)
                {
                    if (t_tmp.EndsWith(".dll"))
                    {

                        s_tmp = Assembly.GetExecutingAssembly().GetManifestResourceStream(t_tmp);
                        sl_tmp.Add(i_tmp++, s_tmp);
                    }
                }

                byte[] b_tmp;
                foreach (Stream s_ in sl_tmp.Values)
                {
                    // The using block disposes each stream once its bytes are copied, before
                    // Assembly.Load is called on the copy.
                    using (s_)
                    {
                        b_tmp = new Byte[s_.Length];
                        s_.Read(b_tmp, 0, (int)s_.Length);
                    }
                    // Any exception here stops the loop, so the streams that follow are neither
                    // loaded nor disposed.
                    Assembly.Load(b_tmp);
                }
            }
            catch (Exception ex)
            {
                Log.Log_temp_load.SendError(ex);
            }
        }
        public static Assembly loadRef(string nameIN_)
        {
            try
            {
                string name_tmp = nameIN_.Split(',')[0].ToLower();
                foreach (string t_tmp in LoadRefs.ManifestList_DLL)
                {
                    int index_tmp;
                    string dst_tmp = t_tmp.Split(',')[0].ToLower();
                    index_tmp = dst_tmp.IndexOf('.');
                    // When either dot is missing, IndexOf returns -1, so Substring(0) keeps the
                    // whole lowercased name.
                    index_tmp = dst_tmp.IndexOf('.', index_tmp + 1);
                    dst_tmp = dst_tmp.Substring(index_tmp + 1);
                    if (dst_tmp == name_tmp + ".dll")
                    {
                        // if load success
                        byte[] b_tmp;
                        using (Stream s_tmp = Assembly.GetExecutingAssembly().GetManifestResourceStream(t_tmp))
                        {
                            b_tmp = new Byte[s_tmp.Length];
                            s_tmp.Read(b_tmp, 0, (int)s_tmp.Length);
                        }
                        return Assembly.Load(b_tmp);
                    }
                }
                // Returned when no embedded name matches, and also from the catch below.
                return null;
            }
            catch (Exception ex) { Log.Log_temp_load.SendError(ex); return null; }
        }
        #endregion

        #region Public Property
        public static string[] ManifestList
        {
            get
            {
                try
                {
                    if (_manifestList == null)
                    {
                        string[] tmpList_tmp = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                        List<string> liststr_tmp = new List<string>();

                        // The first comma in the entry assembly's full name marks the length of
                        // its simple name, and that many leading characters are cut from each
                        // resource name.
                        int index_tmp = Assembly.GetEntryAssembly().FullName.IndexOf(',');
                        foreach (string t_tmp in tmpList_tmp)
                        {
                            string tmp_tmp = t_tmp;
                            if (index_tmp > 0)
                            {
                                // Example: entry name "GrayWolf, ..." gives 8, so
                                // "GrayWolf.Resources.a.png" becomes ".Resources.a.png" and then
                                // "a.png" after its 11 characters are removed. A resource name
                                // shorter than the cut throws and ends up in the catch below.
                                tmp_tmp = tmp_tmp.Substring(index_tmp);
                                if (tmp_tmp.StartsWith(".Resources."))
                                    tmp_tmp = tmp_tmp.Substring(11);
                            }
                            liststr_tmp.Add(tmp_tmp);
                        }
                        _manifestList = liststr_tmp.ToArray();
                    }
                    return _manifestList;
                }
                catch (Exception ex)
                {
                    Log.Log_temp_load.SendError(ex);
                    // A failed attempt leaves _manifestList null, so the next access tries again.
                    return new string[] { };
                }
            }
        }

        public static string[] ManifestList_DLL
        {
            get
            {
                try
                {
                    if (_manifestList_dll == null)
                    {
                        string[] tmpList_tmp = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                        List<string> liststr_tmp = new List<string>();
                        foreach (string t_tmp in tmpList_tmp)
                        {
                            if (t_tmp.EndsWith(".dll"))
                                liststr_tmp.Add(t_tmp);
                        }
                        _manifestList_dll = liststr_tmp.ToArray();
                    }
                    return _manifestList_dll;
                }
                catch (Exception ex)
                {
                    Log.Log_temp_load.SendError(ex);
                    return new string[] { };
                }
            }
        }
        #endregion
    }
}
