namespace CyteRel.Plugins.Furniture.Boards
{
    /// <summary>
    ///   Строкобой класс для поиска локализированных строк и т.д.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BoardStrings
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BoardStrings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.Boards.BoardStrings", typeof(BoardStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string BoardsNotFind
        {
            get
            {
                return ResourceManager.GetString("BoardsNotFind", resourceCulture);
            }
        }

        internal static string CutBoard
        {
            get
            {
                return ResourceManager.GetString("CutBoard", resourceCulture);
            }
        }

        internal static string DeleteHoles
        {
            get
            {
                return ResourceManager.GetString("DeleteHoles", resourceCulture);
            }
        }

        internal static string DeselectEdges
        {
            get
            {
                return ResourceManager.GetString("DeselectEdges", resourceCulture);
            }
        }

        internal static string IDS_MARK_CENTER
        {
            get
            {
                return ResourceManager.GetString("IDS_MARK_CENTER", resourceCulture);
            }
        }

        internal static string IDS_MARK_CENTER_TITLE
        {
            get
            {
                return ResourceManager.GetString("IDS_MARK_CENTER_TITLE", resourceCulture);
            }
        }

        internal static string IntersectionFind
        {
            get
            {
                return ResourceManager.GetString("IntersectionFind", resourceCulture);
            }
        }

        internal static string IntersectionNotFind
        {
            get
            {
                return ResourceManager.GetString("IntersectionNotFind", resourceCulture);
            }
        }

        internal static string MarkCenterBoardsNotFind
        {
            get
            {
                return ResourceManager.GetString("MarkCenterBoardsNotFind", resourceCulture);
            }
        }

        internal static string MarkCrossItems
        {
            get
            {
                return ResourceManager.GetString("MarkCrossItems", resourceCulture);
            }
        }

        internal static string MarkCrossLines
        {
            get
            {
                return ResourceManager.GetString("MarkCrossLines", resourceCulture);
            }
        }

        internal static string MarkFigureCrossTitle
        {
            get
            {
                return ResourceManager.GetString("MarkFigureCrossTitle", resourceCulture);
            }
        }

        internal static string MarkSimleCrossTitle
        {
            get
            {
                return ResourceManager.GetString("MarkSimleCrossTitle", resourceCulture);
            }
        }

        internal static string NoDeselectEdges
        {
            get
            {
                return ResourceManager.GetString("NoDeselectEdges", resourceCulture);
            }
        }

        internal static string NotCreateCrossLines
        {
            get
            {
                return ResourceManager.GetString("NotCreateCrossLines", resourceCulture);
            }
        }

        internal static string NotMarkCrossItems
        {
            get
            {
                return ResourceManager.GetString("NotMarkCrossItems", resourceCulture);
            }
        }

        internal static string NotMarkCrossLines
        {
            get
            {
                return ResourceManager.GetString("NotMarkCrossLines", resourceCulture);
            }
        }

        internal static string NotUseFigureTitle
        {
            get
            {
                return ResourceManager.GetString("NotUseFigureTitle", resourceCulture);
            }
        }

        internal static string NotUseSimleTitle
        {
            get
            {
                return ResourceManager.GetString("NotUseSimleTitle", resourceCulture);
            }
        }

        internal static string NotValidHoles
        {
            get
            {
                return ResourceManager.GetString("NotValidHoles", resourceCulture);
            }
        }

        internal static string OnlyOneBoard
        {
            get
            {
                return ResourceManager.GetString("OnlyOneBoard", resourceCulture);
            }
        }

        internal static string TestBoardIntersection
        {
            get
            {
                return ResourceManager.GetString("TestBoardIntersection", resourceCulture);
            }
        }

        internal static string UnMarkFigureCrossTitle
        {
            get
            {
                return ResourceManager.GetString("UnMarkFigureCrossTitle", resourceCulture);
            }
        }

        internal static string UnMarkSimpleCrossTitle
        {
            get
            {
                return ResourceManager.GetString("UnMarkSimpleCrossTitle", resourceCulture);
            }
        }
    }
}
