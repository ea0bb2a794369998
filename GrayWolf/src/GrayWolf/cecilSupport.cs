using System;
using System.Collections.Generic;
using System.Linq;

using Mono.Cecil;

using GrayWolf.Controls.dataUNAS_GUI;

using Log;



namespace GrayWolf
{
    public class cecilSupport
    {
        #region variables

        public static GrayWolf.Controls.dataUNAS_GUI.dataUNAS myTreeView;

        #endregion

        #region methods

        #region search for class

        /// <summary>
        /// Finds a type by full name. It searches the assembly owning the tree's selected node, or
        /// parentAssembly when there is no tree or no such node, then that assembly's references,
        /// and finally tries to resolve a fresh reference built in parentAssembly's first module.
        /// Returns null when nothing matches.
        /// </summary>
        public static TypeDefinition FindType(string classNameIN, AssemblyDefinition parentAssembly)
        {
            string queryNamespace;
            string queryClass;
            TypeParser.SplitFullName(classNameIN, out queryNamespace, out queryClass);
            AssemblyDefinition result = null;

            // try to find the one from the myTreeView
            //
            if (dataUNAS.ME != null)
            {
                TreeViewer.Node currentNode = dataUNAS.ME.SelectedNode as TreeViewer.Node;

                // Walks up from the selected node to the nearest UNAS ancestor. With no node
                // selected, or no UNAS above it, parentAssembly is searched.
                while (currentNode != null && !(currentNode.MyData is UNAS))
                {
                    currentNode = (currentNode.Parent as TreeViewer.Node);
                }
                UNAS myUnas = (currentNode == null ? null : currentNode.MyData as UNAS);
                result = myUnas == null ? parentAssembly : myUnas.MyAssembly.MyAssembly;
            }
            else
            {
                result = parentAssembly;
            }

            #region get assemblies and reference assemblies

            // search current assembly
            //
            foreach (TypeDefinition currentType in Mono.Cecil.Support.AssemblyDefinitionSupport.TypeReferenceList(result))
            {
                if (currentType.FullName == classNameIN)
                {
                    return currentType;
                }
            }

            // search references
            //
            System.Collections.Generic.IList<object> assemblies = UNAS.GetRefList(new UNAS.SodoAssembly(result));
            // References are scanned from last to first, so when two references define the same
            // full name the later one in the list wins.
            for (int x = assemblies.Count - 1; x >= 0; x--)
            {
                var referenceAssembly = assemblies[x] as AssemblyDefinition;
                if (referenceAssembly != null)
                {
                    foreach (var currentTypeItem in Mono.Cecil.Support.AssemblyDefinitionSupport.TypeReferenceList(referenceAssembly))
                    {
                        // Reading FullName on some entries can throw; those entries are skipped so
                        // the search can continue.
                        try
                        {
                            if (currentTypeItem.FullName == classNameIN)
                            {
                                return currentTypeItem;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            #endregion

            //
            // otherwise create real type Reference
            //
            new UNAS.SodoAssembly(parentAssembly.Modules[0].Assembly);

            // Uses the namespace and class split from classNameIN. The resulting reference belongs
            // to parentAssembly, not to the tree's selected assembly.
            var typeReference = new TypeReference(queryNamespace, queryClass, parentAssembly.Modules[0], null);
            var importedReference = parentAssembly.Modules[0].Import(typeReference);

            // check if the type is an actual type
            //
            TypeDefinition typeDefinition = null;
            try
            {
                typeDefinition = importedReference.Resolve();
            }
            catch (Exception)
            {
                // If resolving the imported reference throws, it falls back to the unimported
                // reference; an exception thrown there goes to the caller.
                typeDefinition = typeReference.Resolve();
            }

            // if the type is an actual type: then return it, otherwise return null
            //
            if (typeDefinition != null)
            {
                return typeDefinition;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Resolves a method call string to a method reference imported into the given assembly
        /// </summary>
        /// <param name="targetIN">method call string</param>
        /// <param name="parentAssembly">assembly to import the method into</param>
        public static MethodReference Resolve(string targetIN, Mono.Cecil.AssemblyDefinition parentAssembly)
        {
            #region parse method call

            string returnType;
            string className;
            string methodName;
            string parameters;

            ParseMethodCall(targetIN, out returnType, out className, out methodName, out parameters);

            #endregion

            #region parameters (List of strings

            var parameterTypeList = new List<string>();
            // Empty entries are dropped so that "()" means zero parameters. Each entry is compared
            // without its surrounding spaces, so "a, b" and "a,b" match alike.
            parameterTypeList.AddRange(parameters.Split(','));
            for (int y = parameterTypeList.Count - 1; y >= 0; y--)
            {
                if (parameterTypeList[y].Length == 0)
                {
                    parameterTypeList.Remove(parameterTypeList[y]);
                }
            }

            #endregion

            // Get assembly
            //
            TypeDefinition typeDefinition = FindType(className, parentAssembly);
            if (typeDefinition == null)
            {
                return null;
            }

            #region Search method

            MethodReference result0 = null;

            // search in this assembly
            //
            // cycle trought all the methodes
            var methodList = typeDefinition.Methods;
            foreach (MethodDefinition currentMethodDefinition in methodList)
            {
                if (currentMethodDefinition.Name == methodName)
                {
                    if (parameterTypeList.Count == currentMethodDefinition.Parameters.Count)
                    {
                        Boolean good = true;
                        // Compares each parameter by position; the first mismatch rejects the
                        // overload.
                        for (int y = currentMethodDefinition.Parameters.Count - 1; y >= 0; y--)
                        {
                            if (parameterTypeList[y].Trim() != currentMethodDefinition.Parameters[y].ParameterType.FullName)
                            {
                                good = false;
                                break;
                            }
                        }
                        if (good)
                        {
                            result0 = currentMethodDefinition;
                            break;
                        }
                    }
                }
            }

            #endregion

            #region return

            if (result0 != null)
            {
                return parentAssembly.MainModule.Import(result0);
            }

            #region send erro

            // Reached only when the type was found but no overload matched; a type that is not
            // found returns null without logging.
            Log.Log.SendError("Type not Found #9f8hgdfg", true, true);
            return null;

            #endregion

            #endregion
        }

        /// <summary>
        /// Resolves a type name string to its type definition
        /// </summary>
        /// <param name="targetIN">type name string</param>
        /// <param name="parentAssembly">assembly to search from</param>
        /// <returns></returns>
        public static TypeReference ResolveType(string targetIN, Mono.Cecil.AssemblyDefinition parentAssembly)
        {
            #region parse method call

            string className;
            ParseType(targetIN, out className);

            #endregion

            // Get assembly
            //
            TypeDefinition typeDefinition = FindType(className, parentAssembly);


            #region return

            return typeDefinition;

            #endregion
        }


        /// <summary>
        /// This method parses assembly names.
        /// </summary>
        /// <param name="methodCallIN">input string of method call.
        /// i.e.Cecil.Support Cecil.Others.Transformations.ILCode.AFterCreate_optimization`1::Create()
        /// i.e. returntype Namespace.classname::methodname(paramtype1, paramtype2)
        ///</param>
        /// <param name="returnType">OUTPUT method return type string</param>
        /// <param name="className">OUTPUT class name string</param>
        /// <param name="methodName">OUTPUT method name string</param>
        /// <param name="parameters">OUTPUT method's parameter list</param>
        private static void ParseMethodCall(string methodCallIN, out string returnType, out string className, out string methodName, out string parameters)
        {
            returnType = string.Empty;
            className = string.Empty;
            methodName = string.Empty;
            parameters = string.Empty;


            // The four steps must run in order, each trimming what it has consumed from
            // methodCallIN. Example: "System.Void N.C::M(System.Int32)" gives returnType
            // "System.Void", className "N.C", methodName "M" and parameters "System.Int32".
            for (int x = 0; x <= 3; x++)
            {
                switch (x)
                {
                    case 0:
                        if (methodCallIN.Contains(" "))
                        {
                            // The return type is the text before the first space; everything
                            // after it, spaces in the parameter list included, is kept.
                            returnType = methodCallIN.Split(new char[]{' '})[0];
                            methodCallIN = methodCallIN.Substring(methodCallIN.IndexOf(' ') + 1);
                        }
                        else
                        {
                            returnType = string.Empty;
                        }
                        break;

                    case 1:
                        className = methodCallIN.Split(new char[]{':'})[0];
                        // If "::" is absent, IndexOf returns -1 and +2 cuts off the first
                        // character instead of failing.
                        methodCallIN = methodCallIN.Substring(methodCallIN.IndexOf("::") + 2);
                        break;

                    case 2:
                        methodName = methodCallIN.Split(new char[]{'('})[0];
                        methodCallIN = methodCallIN.Substring(methodCallIN.IndexOf("(") + 1);
                        break;

                    case 3:
                        parameters = methodCallIN.Split(new char[]{')'})[0];
                        break;
                }
            }
        }
        /// <summary>
        /// This method parses type names.
        /// </summary>
        /// <param name="methodCallIN">input string of method call.
        /// i.e.Cecil.Support Cecil.Others.Transformations.ILCode.AFterCreate_optimization`1::Create()
        /// i.e. returntype Namespace.classname::methodname(paramtype1, paramtype2)
        ///</param>
        /// <param name="className">OUTPUT class name string</param>
        private static void ParseType(string methodCallIN, out string className)
        {
            className = string.Empty;


            for (int x = 0; x <= 3; x++)
            {
                switch (x)
                {
                    case 0:
                        if (methodCallIN.Contains(" "))
                        {
                            methodCallIN = methodCallIN.Split(new char[]{' '})[1];
                        }
                        break;

                    case 1:
                        className = methodCallIN.Split(new char[]{':'})[0];
                        methodCallIN = methodCallIN.Substring(methodCallIN.IndexOf("::") + 2);
                        break;

                    case 2:
                        methodCallIN = methodCallIN.Substring(methodCallIN.IndexOf("(") + 1);
                        break;

                    case 3:
                        break;
                }
            }
        }

        #endregion
    }
}
