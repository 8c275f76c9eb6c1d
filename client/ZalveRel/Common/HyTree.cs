/*
 * Builds a DevExpress TreeList from a flat list of HY records. In each record, UST_VALUE_ID holds
 * the comma-separated chain of ancestor VALUE_IDs ending in "0", so a root has "0" and a child of
 * value 5 has "5,0". Each node's caption is the VALUE_NAME looked up in the cached PROPVALUES_C
 * list by PROP_ID and VALUE_ID. buildTreeList and buildTreeList2 call the recursive buildNode from
 * the "0" level inside an unbound load. buildTreeListOld instead walks a fixed three levels,
 * building the same path strings by hand.
 */
using ClientRepository.Entities.CAPACITY;
using ClientRepository.Entities.GENEL;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using EltevanClientRepositoryLibrary;
using EltevanClientRepositoryLibrary.Cybers.ORM;
using EltevanClientRepositoryLibrary.Enumerations;
using EltevanClientRepositoryLibrary.Caches;
using DevExpress.XtraEditors;

namespace ZalveRel.Common
{
    public class HyTree
    {
        List<HY> treeClass;
        /// <summary>
        /// Source for node captions and tags; it starts empty, so the constructor fills it from the
        /// cache.
        /// </summary>
        List<PROPVALUES_C> pvList = new List<PROPVALUES_C>();
        public HyTree(List<HY> treeClass)
        {
            this.treeClass = treeClass;
            // pvList is newly created and empty at this point, so this branch runs for every
            // instance, with the wait form shown during the cache read.
            if (pvList.Count == 0)
            {
                Funcs.showWaitForm("Enum yapıları için \ncache mekanizması çalışıyor.\nLütfen bekleyiniz.");
                pvList = CacheTanimlar.Instance().PropValues;
                Funcs.closeWaitForm();
            }
        }

        public TreeList buildTreeListOld()
        {
            TreeList treeList = new TreeList();
            treeList.BeginUpdate();
            treeList.Columns.Add();
            treeList.Columns[0].Caption = "isim";
            treeList.Columns[0].VisibleIndex = 0;
            treeList.EndUpdate();
            TreeListNode parent = null;
            treeList.BeginUnboundLoad();
            // Reads the cache directly rather than pvList; a record with no matching value gets a
            // null caption.
            List<PROPVALUES_C> propValues = CacheTanimlar.Instance().PropValues;
            foreach (var item in treeClass.Where(p => p.UST_VALUE_ID == "0"))
            {
                // build root nodes
                TreeListNode rootNode = treeList.AppendNode(new object[] { (propValues.Where(pv1 => pv1.PROP_ID == item.PROP_ID && pv1.VALUE_ID == item.VALUE_ID).Select(pv1 => pv1.VALUE_NAME).FirstOrDefault()) }, parent);

                // Second-level parent path: a root with VALUE_ID 5 has children whose UST_VALUE_ID
                // is "5,0".
                foreach (var item2 in treeClass.Where(p => p.UST_VALUE_ID == item.VALUE_ID.ToString() + ",0"))
                {
                    // build first child level nodes
                    TreeListNode childNode = treeList.AppendNode(new object[] { (propValues.Where(pv1 => pv1.PROP_ID == item2.PROP_ID && pv1.VALUE_ID == item2.VALUE_ID)
                                                                                                            .Select(pv1 => pv1.VALUE_NAME).FirstOrDefault()) }
                                                                        , rootNode);
                    // The third level puts the child's id in front of the root's, so child 7 under
                    // root 5 gives "7,5,0"; records deeper than this are not added.
                    foreach (var item3 in treeClass.Where(p => p.UST_VALUE_ID == item2.VALUE_ID.ToString() + "," + item.VALUE_ID.ToString() + ",0"))
                    {
                        treeList.AppendNode(new object[] { (propValues.Where(pv1 => pv1.PROP_ID == item3.PROP_ID && pv1.VALUE_ID == item3.VALUE_ID)
                                                                                                                    .Select(pv1 => pv1.VALUE_NAME).FirstOrDefault()) }
                                                                                , childNode);
                    }
                }
            }
            treeList.EndUnboundLoad();
            return treeList;
        }

        /// <summary>
        /// Appends a node for every record whose parent path equals ustValue, then recurses into it
        /// with the path extended by that record's VALUE_ID at the front.
        /// </summary>
        void buildNode(TreeList tl, TreeListNode activeNode, string ustValue)
        {
            foreach (var item in treeClass.Where(p => p.UST_VALUE_ID == ustValue))
            {
                // The match is copied into a new PROPVALUES_C so that setting FullPath does not
                // change the cached entry.
                var pv = pvList.Where(v => v.PROP_ID == item.PROP_ID && v.VALUE_ID == item.VALUE_ID)
                                                                 .Select(v => new PROPVALUES_C
                                                                 {
                                                                     ID = v.ID,
                                                                     PROP_ID = v.PROP_ID,
                                                                     PROP_NAME = v.PROP_NAME,
                                                                     VALUE_ID = v.VALUE_ID,
                                                                     VALUE_NAME = v.VALUE_NAME
                                                                 }).FirstOrDefault();
                // A record without a matching property value is skipped together with all of its
                // descendants.
                if (pv != null)
                {
                    pv.FullPath = pv.VALUE_ID + "," + item.UST_VALUE_ID;
                    // Drops the trailing ",0": VALUE_ID 7 under "5,0" gives "7,5,0" and then
                    // FullPath "7,5", while a root 5 under "0" gives "5".
                    pv.FullPath = pv.FullPath.Substring(0, pv.FullPath.Length - 2);
                    // The copied PROPVALUES_C becomes the node's tag, so FullPath and ids travel
                    // with the node.
                    TreeListNode yeniDugum = tl.AppendNode(new object[] { pv.VALUE_NAME }, activeNode, pv);
                    string yeniUstValue = item.VALUE_ID.ToString() + "," + ustValue;
                    // Counting first avoids a recursive call that would find no records.
                    int count = treeClass.Where(p => p.UST_VALUE_ID == yeniUstValue).Count();
                    if (count != 0)
                    {
                        buildNode(tl, yeniDugum, yeniUstValue);
                    }

                }

            }
        }
        public TreeList buildTreeList()
        {
            TreeList tl = new TreeList();
            tl.BeginUpdate();
            tl.Columns.Add();
            tl.Columns[0].Caption = "Isim";
            tl.Columns[0].VisibleIndex = 0;
            tl.EndUpdate();
           
            // Nodes are appended between BeginUnboundLoad and EndUnboundLoad so the control
            // updates once at the end.
            tl.BeginUnboundLoad();

            TreeListNode activeNode = null;
            // build root node
            buildNode(tl, activeNode, "0");
            tl.EndUnboundLoad();
            return tl;

        }
        /// <summary>
        /// Fills a caller-supplied TreeList without adding a column or clearing existing nodes, so
        /// the caller must already provide a column for the captions.
        /// </summary>
        public TreeList buildTreeList2(TreeList tl)
        {

            tl.BeginUnboundLoad();

            TreeListNode activeNode = null;
            // build root node
            buildNode(tl, activeNode, "0");

            tl.EndUnboundLoad();
            return tl;

        }
    }
}
