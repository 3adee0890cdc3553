// The record form: controls laid out in a 4-cell grid by Index, display-only auth captions below, and field dependencies.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    /// <summary>
    /// Controls are drawn in the order of their Index; controls with equal Index keep the order
    /// they were added, because OrderBy is a stable sort.
    /// </summary>
    public class XForm
    {
        /// <summary>
        /// The controls added by AddObject. Hidden ones are written before the grid with no cell;
        /// the others take cells in the grid.
        /// </summary>
        private List<AComponent> objControls = new List<AComponent>();
        /// <summary>
        /// The display-only controls added by AuthObject. Each shows its caption and Text below the
        /// grid, in the order added, at most four to a row.
        /// </summary>
        private List<AComponent> objAuthControls = new List<AComponent>();
        /// <summary>
        /// The dependency rows added by AddXDepend. Render turns each row into one entry of the
        /// ZZ_DEP script array.
        /// </summary>
        private List<VContexts> objDepends = new List<VContexts>();

        #region Properties
        public string UID_CODE
        {
            get { return _UID_CODE; }
            // A null value is stored as "", so readers never get null.
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        /// <summary>The posted controls (AddObject).</summary>
        internal List<AComponent> Controls
        {
            get { return objControls; }
        }
        #endregion

        #region Add
        public void AddObject(AComponent component)
        {
            // A null component is ignored.
            if (component != null) objControls.Add(component);
        }

        public void AuthObject(AComponent component)
        {
            if (component != null) objAuthControls.Add(component);
        }

        /// <summary>Rows of CONTROL_NAME, DEPEND_NAME, DEPEND_VALUE: the control shows only while DEPEND_NAME's value is DEPEND_VALUE.</summary>
        public void AddXDepend(List<VContexts> depends)
        {
            if (depends != null) objDepends.AddRange(depends);
        }

        /// <summary>The control named name, or whose name ends with "_" + name.</summary>
        internal AComponent Find(string name)
        {
            // An empty or null name finds nothing, so it cannot suffix-match every control that
            // ends with "_".
            if (string.IsNullOrEmpty(name)) return null;
            // Both lists are searched for an exact match first. An exact name therefore wins over
            // an earlier suffix match: "QTY" finds the control "QTY" before "LINE_QTY".
            foreach (AComponent c in objControls.Concat(objAuthControls))
                if (c.Name == name) return c;
            foreach (AComponent c in objControls.Concat(objAuthControls))
                if (c.Name.EndsWith("_" + name, StringComparison.Ordinal)) return c;
            return null;
        }
        #endregion

        #region Render
        public void Render(HtmlTextWriter writer, string viewStatus)
        {
            List<AComponent> objSorted = objControls.OrderBy(c => c.Index).ToList();
            foreach (AComponent c in objSorted.Where(c => c.IsHidden)) c.Render(writer, viewStatus);

            writer.Write("<table class=\"grid\"><colgroup><col/><col/><col/><col/></colgroup>");
            // intCover[i] is the number of rows, counting the current one, that column i is still
            // filled by a cell from an earlier row.
            int[] intCover = new int[4];
            int intCol = 0;
            bool boolOpen = false, boolAny = false;
            foreach (AComponent c in objSorted.Where(c => !c.IsHidden))
            {
                // COLSPAN is clamped to 1..4, so 0 becomes 1 and 6 becomes 4.
                int intSpan = Math.Max(1, Math.Min(4, c.COLSPAN));
                bool boolNewRow = !boolOpen || c.NEW_LINE || c.LINE_REVEAL;
                // A separator line is drawn only when a cell has already been placed, so a first
                // control marked LINE_REVEAL draws no rule.
                bool boolSeparator = c.LINE_REVEAL && boolAny;
                while (true)
                {
                    if (boolNewRow)
                    {
                        if (boolOpen) writer.Write("</tr>");
                        if (boolSeparator) writer.Write("<tr class=\"sep\"><td colspan=\"4\"><hr/></td></tr>");
                        boolSeparator = false;
                        writer.Write("<tr>");
                        // A ROWSPAN of 2 sets its columns to 2. The next row lowers them to 1, so
                        // they stay filled; the row after that lowers them to 0 and frees them.
                        for (int i = 0; i < 4; i++) if (intCover[i] > 0) intCover[i]--;
                        boolOpen = true;
                        intCol = 0;
                    }
                    while (intCol < 4 && intCover[intCol] > 0) intCol++;
                    // The cell fits when it stays inside the 4 columns and all of its columns are
                    // free. For example, span 2 starting at column 3 needs 5 columns, so a new row
                    // is opened and the check runs again. Each new row lowers the covers, so the
                    // loop ends.
                    bool boolFits = intCol + intSpan <= 4;
                    for (int i = intCol; boolFits && i < intCol + intSpan; i++) boolFits = intCover[i] == 0;
                    if (boolFits) break;
                    boolNewRow = true;
                }
                int intRows = Math.Max(1, c.ROWSPAN);
                for (int i = intCol; i < intCol + intSpan; i++) intCover[i] = intRows;
                intCol += intSpan;
                boolAny = true;

                // The id "cell_" + Name is the element that a ZZ_DEP "c" entry shows or hides. The
                // label points at the control's Name, and a star marks a compulsory field.
                writer.Write("<td id=\"cell_" + ZZHtml.E(c.Name) + "\"" + (intSpan > 1 ? " colspan=\"" + ZZHtml.Int(intSpan) + "\"" : "")
                    + (intRows > 1 ? " rowspan=\"" + ZZHtml.Int(intRows) + "\"" : "") + "><label for=\"" + ZZHtml.E(c.Name) + "\">"
                    + ZZHtml.E(c.Caption) + (c.Compulsory ? "<b class=\"req\">*</b>" : "") + "</label>");
                c.Render(writer, viewStatus);
                writer.Write("</td>");
            }
            // Closes the last row, which the loop leaves open.
            if (boolOpen) writer.Write("</tr>");
            writer.Write("</table>");

            if (objAuthControls.Count > 0)
            {
                writer.Write("<table class=\"auth\"><tr>");
                int intCells = 0;
                foreach (AComponent c in objAuthControls)
                {
                    // A new row starts when the current row has cells and the control asks for
                    // NEW_LINE or four cells are already filled. A NEW_LINE on the first cell of a
                    // row adds no empty row.
                    if (intCells > 0 && (c.NEW_LINE || intCells == 4))
                    {
                        writer.Write("</tr><tr>");
                        intCells = 0;
                    }
                    writer.Write("<td><span class=\"lbl\">" + ZZHtml.E(c.Caption) + "</span> <span class=\"cap\" id=\"" + ZZHtml.E(c.Name) + "\">" + ZZHtml.E(c.Text) + "</span></td>");
                    intCells++;
                }
                writer.Write("</tr></table>");
            }

            if (objDepends.Count > 0)
            {
                List<string> objItems = new List<string>();
                foreach (VContexts d in objDepends)
                {
                    // Find lets rows use short names. When no control matches, the raw name from
                    // the row is written as given.
                    AComponent objControl = Find(d.getValue("CONTROL_NAME"));
                    AComponent objDepend = Find(d.getValue("DEPEND_NAME"));
                    objItems.Add("{\"c\":" + ZZHtml.Json("cell_" + (objControl == null ? d.getValue("CONTROL_NAME") : objControl.Name))
                        + ",\"d\":" + ZZHtml.Json(objDepend == null ? d.getValue("DEPEND_NAME") : objDepend.Name)
                        + ",\"v\":" + ZZHtml.Json(d.getValue("DEPEND_VALUE")) + "}");
                }
                // Each entry holds c (the cell id to toggle), d (the control whose value is
                // watched) and v (the value that shows the cell).
                writer.Write("<script>var ZZ_DEP=[" + string.Join(",", objItems) + "];</script>");
            }
        }
        #endregion
    }
}
