/*
 * Fills a read-only five-column grid with the log entries of one node, read from the shared global
 * memory at cluster _A[0] and node _A[1]. The constructor builds the grid and hooks Load, so the
 * grid is first filled when the control loads. AggiornaEventi can be called again at any time to
 * rebuild the grid from the current log.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Event display of a panel (the "Events" command of the panel pages): the events held in
    /// the node's logger (LanCluster[A0].Nodo[A1].Logger.Elements), newest first, with date,
    /// event code, panel, zone and point labels.
    /// </summary>
    public class ucDispalyEventi : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool AggiornaStruttura = true;
        private DataGridView dgEventi = new DataGridView();

        public ucDispalyEventi(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            Name = "ucDispalyEventi";
            dgEventi.Dock = DockStyle.Fill;
            dgEventi.ReadOnly = true;
            dgEventi.AllowUserToAddRows = false;
            dgEventi.RowHeadersVisible = false;
            foreach (string c in new string[] { "Date", "Event", "Panel", "Zone", "Point" })
                dgEventi.Columns.Add(c, c);
            Controls.Add(dgEventi);
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgEventi, false, true);
            Load += (s, e) => AggiornaEventi();
        }

        public void AggiornaEventi()
        {
            // Clearing first means repeated calls replace the rows instead of appending
            // duplicates.
            dgEventi.Rows.Clear();
            T_LogElement[] el = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements;
            // Walks the array from last to first, so the newest entries come first; a null array
            // starts the loop at -1 and leaves the grid empty.
            for (int i = el == null ? -1 : el.Length - 1; i >= 0; i--)
            {
                // Entries whose time and event id are both zero count as unused slots and get no
                // row.
                if (el[i].TimeDate == 0 && el[i].EventId == 0) continue;
                // Same date conversion as ucLogger.
                DateTime d = AnchiseFunction.SecondsToDateTime(1, el[i].TimeDate);
                // Zone and point are shown one-based: a stored zone 0 with a null label appears as
                // "1 ".
                dgEventi.Rows.Add(d.ToString("dd/MM/yyyy HH:mm:ss"), el[i].EventId, el[i].PanelLabel ?? "",
                    (el[i].Zone + 1).ToString() + " " + (el[i].ZoneLabel ?? ""), (el[i].Point + 1).ToString() + " " + (el[i].PointLabel ?? ""));
            }
        }
    }
}
