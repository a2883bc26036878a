/*
 * Builds a Telerik tree of menu entries from menu data served by the shared objSvItems, labelling
 * each node through objAlwaysView's resource lookup. MakeTree creates the root node and calls
 * FillTree, which reads a comma-separated section list for a key and adds one child per non-blank
 * section, recursing into sections that CheckForMenuItem accepts. Each recursed node's Tag gets
 * the last dot-separated part of its function name. The static fields must be assigned before
 * MakeTree runs.
 */
using System;
using System.Collections;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;
using System.Diagnostics;

namespace GALRENEX
{
    /// <summary>
    /// Helper that holds the shared view objects and builds menu trees
    /// </summary>
    public sealed class DTMHelper
    {
        public static IAlwaysView objAlwaysView;
        public static IDlg objDlg;
        public static DTGSVItems objSvItems;

        private DTMHelper()
        {
        }

        internal static void FillTree(RadTreeNode objTnode, string strParam, ref string sFunc)
        {
            try
            {
                Hashtable hashTable = new Hashtable();
                string sSections = string.Empty;
                // A missing "Sections" or "FunctionName" entry makes ToString throw here; the
                // catch below logs it and leaves any nodes added so far.
                hashTable = objSvItems.GetNormalMenuData(strParam);
                sSections = hashTable["Sections"].ToString();
                sFunc = hashTable["FunctionName"].ToString();

                string[] strArray = sSections.Trim().Split(new char[] { ',' });

                if (!string.IsNullOrEmpty(sFunc.Trim()))
                {
                    // Keeps the text after the last dot, so "A.B.Run" becomes "Run"; with no dot
                    // the index is 0 and the whole name is kept.
                    sFunc = sFunc.Substring(sFunc.LastIndexOf('.') + 1);
                }
                foreach (string str in strArray)
                {
                    if (!string.IsNullOrEmpty(str.Trim()))
                    {
                        // Sections that fail this check become leaf nodes; the others get their
                        // own subtree and function name.
                        if (!objSvItems.CheckForMenuItem(str))
                        {
                            RadTreeNode node = new RadTreeNode();
                            node.Text = objAlwaysView.LoadResString(str);
                            objTnode.Nodes.Add(node);
                        }
                        else
                        {
                            RadTreeNode objTreeNode = new RadTreeNode(objAlwaysView.LoadResString(str));
                            string temp = string.Empty;
                            FillTree(objTreeNode, str, ref temp);
                            objTreeNode.Tag = temp;
                            objTnode.Nodes.Add(objTreeNode);
                        }
                    }
                }
            }
            catch (NullReferenceException exNullRef)
            {
                DebugTrace.LogError("TTX300Helper", "NullReferenceException Occured in FillTree :" + exNullRef.Message);
                DebugTrace.LogError("TTX300Helper", "Stack Trace :" + exNullRef.StackTrace);
            }
        }

        internal static void MakeTree(ref RadTreeView radTreeView, string rootName)
        {
            RadTreeNode tNode = new RadTreeNode(objAlwaysView.LoadResString(rootName));
            string tag = string.Empty;
            FillTree(tNode, rootName, ref tag);
            tNode.Tag = tag;
            radTreeView.Nodes.Add(tNode);
        }
    }
}
