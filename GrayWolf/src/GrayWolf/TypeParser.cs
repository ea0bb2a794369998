namespace GrayWolf
{
    public static class TypeParser
    {
        /// <summary>
        /// Splits a full type name at its last dot: "N.M.C" gives "N.M" and "C"; a name with no dot
        /// has an empty namespace.
        /// </summary>
        public static void SplitFullName(string fullNameIN, out string namespaceOUT, out string nameOUT)
        {
            int index_tmp = fullNameIN.LastIndexOf('.');
            if (index_tmp < 0)
            {
                namespaceOUT = string.Empty;
                nameOUT = fullNameIN;
                return;
            }
            namespaceOUT = fullNameIN.Substring(0, index_tmp);
            nameOUT = fullNameIN.Substring(index_tmp + 1);
        }
    }
}
