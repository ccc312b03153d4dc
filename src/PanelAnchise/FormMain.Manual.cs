/*
 * Opens context help for whichever screen is docked in the main window. The visible user control's
 * Name, sometimes refined by an inner panel, a front tab, a combo value or the current node's
 * model, picks a fragment that is appended to one of the two base addresses on AnchiseGeneral.
 * FileLingua decides which base address and which of the two parallel switches runs. Both switches
 * only set helpPage, except their default branches, which open the start page and return. After
 * the switch, one HTTP GET decides between opening helpPage in the browser and starting a local
 * PDF. The method reads panelMainDock, A, _Ram_Globale and FileLingua, and writes none of them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace PanelAnchise;

public partial class FormMain : Form
{
    /// <summary>
    /// Opens the help page for whichever screen is shown in panelMainDock, in the language picked
    /// by FileLingua. The page is chosen by the name of the visible user control, and for some
    /// screens also by which inner panel is showing. Before a page is opened, its address is
    /// checked with an HTTP request. If that check fails, the local PDF manual in the application
    /// folder is opened instead. No error is ever shown to the user.
    /// </summary>
    public void manual()
    {
        // screenName stays null when no visible UserControl is found. A null string in a C# switch
        // matches no case label, so that situation ends in default.
        string screenName = null;
        // helpPage must start as null. Every switch path whose inner tests all fail leaves it
        // untouched, and the probe at the end depends on WebRequest.Create throwing on null to
        // reach the PDF fallback.
        string helpPage = null;
        // Both PDF paths are rooted at Application.StartupPath, the executable's folder, so they
        // do not depend on the current directory. They are built once up front because several
        // separate fallback blocks below reuse them.
        string italianPdf = Path.Combine(Application.StartupPath, "Previdia_Manuale del software_IT.pdf");
        // The English file name is fixed here and is not checked for existence until a fallback
        // block needs it. A missing file is skipped silently there.
        string englishPdf = Path.Combine(Application.StartupPath, "Previdia_Software manual_EN.pdf");
        // Only the first visible UserControl in the dock panel counts. If none is visible, screenName
        // stays null and the switch goes to its default branch, which opens the manual's start
        // page.
        foreach (Control dockedControl in panelMainDock.Controls)
        {
            // Control.Visible reads true only when the control and every parent up to the form are
            // shown. Hidden screens left in the dock are therefore skipped, and the same rule
            // governs every inner-panel Visible test below. The 'is UserControl' test ignores
            // plain panels or other controls docked beside the screens.
            if (dockedControl is UserControl && dockedControl.Visible)
            {
                // The switch matches this Name exactly and case-sensitively. A screen whose Name
                // is not listed opens the manual's start page.
                screenName = dockedControl.Name;
                // Controls is kept in z-order with index 0 at the front. Breaking on the first
                // match therefore picks the frontmost visible screen when two happen to be visible
                // together.
                break;
            }
        }
        // The language for the online page comes from FileLingua. The language of the local PDF
        // fallback comes from Database.findLanguage() instead. The two are read separately, so
        // they are not tied to each other here.
        if (FileLingua != "italiano.str")
        {
            // Any exception while choosing a page lands in the catch below. Examples are an A
            // index or LanCluster entry out of range, or a null from FirstOrDefault when no
            // control of that type is visible. The catch then tries the manual's start page
            // instead.
            try
            {
                // String switch labels are matched with ordinal equality. An unlisted Name and a
                // null screenName behave the same and both reach default. Each case only builds
                // helpPage as EnglishManual plus a fragment, and only default opens anything
                // inside this switch.
                switch (screenName)
                {
                    // This case and ucNewPanelMicro, near the end, send their screens to the same
                    // software start page, the page that also serves as the landing point in
                    // default.
                    case "ucNewPanelUltraMicro":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/pagina%20iniziale.htm";
                        break;
                    // ucPanel and ucPanelUltra get the panel programming page with no inner test.
                    // ucPanelMicro and ucPanelCompact reach the same page only when their
                    // fast-settings panel is hidden.
                    case "ucPanel":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/centrale_programmazione.htm";
                        break;
                    // Name-only cases like this one read no control or node state, so they cannot
                    // throw inside the switch. They always reach the final probe with a non-null
                    // helpPage.
                    case "ucCpu":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpmcpu_programmazione.htm";
                        break;
                    // This English case tests pnlFront and pnlDisplay for every model, including
                    // the two named model strings. The Italian case settles those two models on
                    // the model alone, so a change to repeater help must be made in both places.
                    case "ucRepeater":
                    {
                        // The visible instance is looked up again by type because screenName holds only
                        // the Name. Inner panels are reachable only through the typed control.
                        ucRepeater ucRepeater4 = panelMainDock.Controls.OfType<ucRepeater>().FirstOrDefault((ucRepeater ctrl) => ctrl.Visible);
                        // The node model decides the page for repeaters on these two models. For
                        // them the front panel goes to the compact/micro page, not the generic
                        // repeater parameters page.
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                        {
                            // If neither pnlFront nor pnlDisplay is visible, helpPage stays null. The
                            // probe at the end then cannot build a request, and the local PDF
                            // opens.
                            if (ucRepeater4.pnlFront.Visible)
                            {
                                // Example: on a node whose MODELLO equals the first tested string,
                                // with pnlFront showing, helpPage becomes EnglishManual followed
                                // by the compact programming fragment.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/compact_micro_programmazione.htm";
                            }
                            else if (ucRepeater4.pnlDisplay.Visible)
                            {
                                // The display page is the same for every repeater model. Only the
                                // page for the front panel varies with the node model.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpmcpu_display.htm";
                            }
                        }
                        else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-C200xZE")
                        {
                            // For the second model string the outcome mirrors the first exactly:
                            // the compact page for the front panel, the display page for the
                            // display panel, and null otherwise.
                            if (ucRepeater4.pnlFront.Visible)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/compact_micro_programmazione.htm";
                            }
                            else if (ucRepeater4.pnlDisplay.Visible)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpmcpu_display.htm";
                            }
                        }
                        else if (ucRepeater4.pnlFront.Visible)
                        {
                            // Any other model takes this generic parameters page while pnlFront
                            // shows. This includes a MODELLO that is null or empty, since both
                            // equality tests above are then false.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpmcpu_parametri.htm";
                        }
                        else if (ucRepeater4.pnlDisplay.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpmcpu_display.htm";
                        }
                        // Breaking with helpPage still null is allowed. That null is turned into
                        // the local PDF by the probe at the end, not here.
                        break;
                    }
                    // ucCode and ucCodeIAS map to different codes pages. Renaming either control's
                    // Name needs the matching case label changed in both language switches.
                    case "ucCode":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/codici_incendio.htm";
                        break;
                    // Fragments carry spaces already percent-encoded as %20. The concatenated
                    // string is used as the URL and handed to the browser without further
                    // escaping.
                    case "ucFiltroEventi":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/filtro%20eventi.htm";
                        break;
                    // ucAction and ucActionIAS likewise map to separate actions pages, and neither
                    // reads inner state.
                    case "ucAction":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/azioni_incendio.htm";
                        break;
                    // ucLed always gets the LED page. ucLedCompact, below, gets that same page
                    // only for the two listed models.
                    case "ucLed":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/led_programmazione.htm";
                        break;
                    case "ucLedCompact":
                        // Both models lead to the same page. For any other model helpPage stays null,
                        // which ends in the local PDF.
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-C200xZE")
                        {
                            // The model is read through A[0] and A[1] here and read again in the
                            // else-if. Both lookups must stay in range, or the exception lands in
                            // the catch that probes the start page.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/led_programmazione.htm";
                        }
                        else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/led_programmazione.htm";
                        }
                        break;
                    // This case depends on the typed instance, not only on the Name. If the Name
                    // matches but no visible ucEstinzione exists, FirstOrDefault returns null and
                    // the first panel test throws into the catch.
                    case "ucEstinzione":
                    {
                        ucEstinzione ucEstinzione4 = panelMainDock.Controls.OfType<ucEstinzione>().FirstOrDefault((ucEstinzione ctrl) => ctrl.Visible);
                        // Checks run in order and the first visible panel wins. If pnlZone and
                        // pnlPoint were both visible, the zones page would be chosen.
                        if (ucEstinzione4.pnlZone.Visible)
                        {
                            // Example: with pnlZone showing, helpPage ends in the zones fragment
                            // whatever the other two panels show.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione_zone.htm";
                        }
                        else if (ucEstinzione4.pnlPoint.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione_ingressi.htm";
                        }
                        else if (ucEstinzione4.pnlGroupAction.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione_gruppi.htm";
                        }
                        else
                        {
                            // This plain page is the catch-all when none of the three inner panels
                            // is visible, so once the lookup succeeds this case never leaves
                            // helpPage null.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione.htm";
                        }
                        break;
                    }
                    // ucEstinzioneCompact and ucEstinzioneMicro skip all inner tests and always
                    // get the plain page, so neither can fail on a null lookup.
                    case "ucEstinzioneCompact":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione.htm";
                        break;
                    case "ucEstinzioneMicro":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/estinzione.htm";
                        break;
                    // This is one of the screens routed to the software section rather than the
                    // programming section, together with the real-time, diagnostic, walk test,
                    // account and start pages.
                    case "ucDispalyEventi":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/tempo%20reale%20centrale.htm";
                        break;
                    // ucLoop has exactly two outcomes, so once the typed lookup returns an
                    // instance, helpPage is always set.
                    case "ucLoop":
                    {
                        ucLoop ucLoop4 = panelMainDock.Controls.OfType<ucLoop>().FirstOrDefault((ucLoop ctrl) => ctrl.Visible);
                        // A visible legend marks the real-time view of the loop, which has its own
                        // page under the software section. Otherwise the loop is in programming
                        // mode.
                        if (ucLoop4.pnlLegend.Visible)
                        {
                            // Example: with the legend showing, helpPage becomes EnglishManual
                            // plus the real-time loop fragment. Process.Start later receives that
                            // whole string, fragment included, so the browser resolves the page.
                            helpPage = AnchiseGeneral.EnglishManual + "#software/tempo%20reale%20loop.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/loop_dispositivi.htm";
                        }
                        break;
                    }
                    // ucGruppi, ucWizardGruppi and ucGruppiIAS each map to a different
                    // output-group page. Only ucGruppi depends on inner state.
                    case "ucGruppi":
                    {
                        ucGruppi ucGruppi4 = panelMainDock.Controls.OfType<ucGruppi>().FirstOrDefault((ucGruppi ctrl) => ctrl.Visible);
                        // Same real-time-versus-programming split as the loop screen, decided by
                        // pnlLegend.
                        if (ucGruppi4.pnlLegend.Visible)
                        {
                            // Real-time pages chosen by a visible legend here, in ucLoop and in
                            // ucTimer all sit in the software section, while their programming
                            // pages sit in the programming section.
                            helpPage = AnchiseGeneral.EnglishManual + "#software/tempo%20reale%20gruppi.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/gruppi%20di%20uscite_incendio.htm";
                        }
                        break;
                    }
                    // Four outcomes with a catch-all, so a successful lookup always sets helpPage.
                    case "ucTimer":
                    {
                        ucTimer ucTimer4 = panelMainDock.Controls.OfType<ucTimer>().FirstOrDefault((ucTimer ctrl) => ctrl.Visible);
                        // The legend check comes first, so the real-time page wins even when a
                        // periodic or holiday panel is also visible.
                        if (ucTimer4.pnlLegend.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#software/tempo%20reale%20timer.htm";
                        }
                        else if (ucTimer4.pnlPeriodicsNoSelected.Visible)
                        {
                            // pnlPeriodicsNoSelected is judged only by its Visible flag. Nothing
                            // inside the panel is read.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/azioni%20periodiche.htm";
                        }
                        else if (ucTimer4.pnlHolidays.Visible)
                        {
                            // This fragment holds a non-ASCII character that is left unencoded,
                            // unlike the %20 spaces. It only matters to the browser, because the
                            // probe does not send the fragment.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/festività.htm";
                        }
                        else
                        {
                            // The plain timer page is reached when the legend, periodic and
                            // holiday panels are all hidden.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/timer.htm";
                        }
                        break;
                    }
                    // ucReportDiag and ucReportLamp share the diagnostics page in the software
                    // section.
                    case "ucReportDiag":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/diagnostica.htm";
                        break;
                    // ucReportNewWT has its own walk test page and reads no inner state.
                    case "ucReportNewWT":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/walk%20test.htm";
                        break;
                    case "ucReportLamp":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/diagnostica.htm";
                        break;
                    // Account management help is taken from the software section, so ucUsers goes
                    // there rather than to a programming page.
                    case "ucUsers":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/tasto%20gestione%20account.htm";
                        break;
                    // Same panel programming page as ucPanel, with no inner-panel or model test.
                    case "ucPanelUltra":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/centrale_programmazione.htm";
                        break;
                    // Unlike ucRepeater, this screen has no model test and a two-way split that
                    // always sets helpPage.
                    case "ucRepeaterIAS":
                    {
                        ucRepeaterIAS ucRepeaterIAS2 = panelMainDock.Controls.OfType<ucRepeaterIAS>().FirstOrDefault((ucRepeaterIAS ctrl) => ctrl.Visible);
                        // Only two pages exist here, so anything other than the front panel goes
                        // to the display page.
                        if (ucRepeaterIAS2.pnlFront.Visible)
                        {
                            // Example: pnlFront showing gives the parameters fragment. Any other
                            // state, including pnlFront hidden by a hidden parent, gives the
                            // display fragment.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpamias_parametri.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpamias_display.htm";
                        }
                        break;
                    }
                    // ucCpu and ucCpuFPAMIAS map to different programming pages, so the two
                    // screens never share help.
                    case "ucCpuFPAMIAS":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/fpamias_programmazione.htm";
                        break;
                    case "ucCodeIAS":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/codici_vocale.htm";
                        break;
                    case "ucActionIAS":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/azioni_vocale.htm";
                        break;
                    // ucDialer4G tests no tabs and always gets the dialer programming page. That
                    // is also the page ucDialerCompact uses for its option tab.
                    case "ucDialer4G":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_programmazione.htm";
                        break;
                    case "ucDialerCompact":
                        // The MICRO and non-MICRO branches below map tabs to the same pages. Both
                        // read the node model through A[0] and A[1], so an index out of range
                        // lands in the catch.
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            // The typed lookup is repeated in each model branch. Both branches
                            // dereference the result at once, so a missing visible instance throws
                            // into the catch either way.
                            ucDialerCompact ucDialerCompact2 = panelMainDock.Controls.OfType<ucDialerCompact>().FirstOrDefault((ucDialerCompact ctrl) => ctrl.Visible);
                            // All tab panels can be Visible at the same time. The tab in front is
                            // the one at child index 0 in its parent's z-order. The first panel
                            // found at index 0 decides the page. If none is at index 0, helpPage
                            // stays null.
                            if (ucDialerCompact2.pnlOptionTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlOptionTab) == 0)
                            {
                                // GetChildIndex is called on each panel's own Parent, so each tab
                                // is measured against its own siblings. A panel with a null Parent
                                // throws a NullReferenceException here, which the catch handles.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_programmazione.htm";
                            }
                            else if (ucDialerCompact2.pnlAddressTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlAddressTab) == 0)
                            {
                                // Example: after the address tab is brought to the front,
                                // pnlAddressTab sits at index 0 and pnlOptionTab does not. The
                                // first test fails and this contacts page is chosen.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_contatti.htm";
                            }
                            else if (ucDialerCompact2.pnlVocalTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlVocalTab) == 0)
                            {
                                // Each test runs only when every earlier tab was not at index 0 in
                                // its own parent, so the order of these tests sets priority.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_messaggi%20vocali.htm";
                            }
                            else if (ucDialerCompact2.pnlActionTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlActionTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_azioni.htm";
                            }
                            else if (ucDialerCompact2.pnlMsgTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlMsgTab) == 0)
                            {
                                // If two tabs sit in different parents, both can be at index 0 at
                                // once. The earlier test then wins.
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_sms.htm";
                            }
                        }
                        else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                        {
                            // This branch runs only for the exact string the first branch
                            // excluded. A null or any other MODELLO took the first branch, so
                            // together the two branches cover every model.
                            ucDialerCompact ucDialerCompact3 = panelMainDock.Controls.OfType<ucDialerCompact>().FirstOrDefault((ucDialerCompact ctrl) => ctrl.Visible);
                            // The tab tests and their pages here match the first branch one for
                            // one. A change to one list needs the same change in the other.
                            if (ucDialerCompact3.pnlOptionTab.Parent.Controls.GetChildIndex(ucDialerCompact3.pnlOptionTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_programmazione.htm";
                            }
                            else if (ucDialerCompact3.pnlAddressTab.Parent.Controls.GetChildIndex(ucDialerCompact3.pnlAddressTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_contatti.htm";
                            }
                            else if (ucDialerCompact3.pnlVocalTab.Parent.Controls.GetChildIndex(ucDialerCompact3.pnlVocalTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_messaggi%20vocali.htm";
                            }
                            else if (ucDialerCompact3.pnlActionTab.Parent.Controls.GetChildIndex(ucDialerCompact3.pnlActionTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_azioni.htm";
                            }
                            else if (ucDialerCompact3.pnlMsgTab.Parent.Controls.GetChildIndex(ucDialerCompact3.pnlMsgTab) == 0)
                            {
                                helpPage = AnchiseGeneral.EnglishManual + "#programmazione/comunicatore_tel_sms.htm";
                            }
                        }
                        // Either branch can reach this break with helpPage still null, which the
                        // probe at the end turns into the local PDF.
                        break;
                    // ucLan reads up to eight inner states. A successful lookup always sets
                    // helpPage because the last test is a plain else.
                    case "ucLan":
                    {
                        ucLan ucLan4 = panelMainDock.Controls.OfType<ucLan>().FirstOrDefault((ucLan ctrl) => ctrl.Visible);
                        // Tabs are checked in this fixed order and the first visible one decides.
                        // The plain LAN programming page is the last resort, when no tab matches
                        // and BACnet is unchecked.
                        if (ucLan4.pnlMapTab.Visible)
                        {
                            // Example: with both the map tab and the action tab visible, the map
                            // page is chosen because its test comes first.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/mappe_comunicatore.htm";
                        }
                        else if (ucLan4.pnlAddressTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmlan_contatti.htm";
                        }
                        else if (ucLan4.pnlActionTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmlan_azioni.htm";
                        }
                        else if (ucLan4.btnOnvifTab.Visible)
                        {
                            // This test reads btnOnvifTab's Visible flag only, in the same way as
                            // the panel tests around it.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmlan_telecamere.htm";
                        }
                        else if (ucLan4.pnlEvacTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/sistemi%20evac.htm";
                        }
                        else if (ucLan4.pnlCloudTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/cloud.htm";
                        }
                        else if (ucLan4.ckbBacnet.Checked && ucLan4.pnlBacnet.Visible)
                        {
                            // Both BACnet pages need ckbBacnet.Checked. With the box clear, a
                            // visible BACnet panel is ignored and control reaches the general
                            // page.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/bacnet_punti.htm";
                        }
                        else if (ucLan4.ckbBacnet.Checked)
                        {
                            // Example: Checked true with pnlBacnet hidden gives the licence page
                            // rather than the points page.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/bacnet_licenza.htm";
                        }
                        else
                        {
                            // The plain LAN page also covers the case where every tab is hidden
                            // because the whole control is inside a hidden parent.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmlan_programmazione.htm";
                        }
                        break;
                    }
                    // ucIFAMAMP, ucIFAMFFT, ucPsu and ucPsu1000 each map to their own module
                    // programming page and read no state.
                    case "ucIFAMAMP":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamamp_programmazione.htm";
                        break;
                    case "ucIFAMEVAC":
                    {
                        // If no visible ucIFAMEVAC exists, the first GetChildIndex call
                        // dereferences null and the catch probes the start page.
                        ucIFAMEVAC ucIFAMEVAC4 = panelMainDock.Controls.OfType<ucIFAMEVAC>().FirstOrDefault((ucIFAMEVAC ctrl) => ctrl.Visible);
                        // As with the dialer, the front tab is the panel at child index 0. The
                        // priority, audio file and SD card tabs all share the audio file page.
                        if (ucIFAMEVAC4.pnlAudioServer.Parent.Controls.GetChildIndex(ucIFAMEVAC4.pnlAudioServer) == 0)
                        {
                            // The audio server tab is tested first, so it wins whenever its panel
                            // is at index 0 in its own parent.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamevac_iass.htm";
                        }
                        else if (ucIFAMEVAC4.pnlPriority.Parent.Controls.GetChildIndex(ucIFAMEVAC4.pnlPriority) == 0)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#/programmazione/ifamevac_file%20audio.htm";
                        }
                        else if (ucIFAMEVAC4.pnlAudioFile.Parent.Controls.GetChildIndex(ucIFAMEVAC4.pnlAudioFile) == 0)
                        {
                            // pnlAudioFile and pnlSdCard reach the same audio file page, so the
                            // order between these two tests does not change the result.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamevac_file%20audio.htm";
                        }
                        else if (ucIFAMEVAC4.pnlSdCard.Parent.Controls.GetChildIndex(ucIFAMEVAC4.pnlSdCard) == 0)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamevac_file%20audio.htm";
                        }
                        else if (ucIFAMEVAC4.pnlCmpMsg.Parent.Controls.GetChildIndex(ucIFAMEVAC4.pnlCmpMsg) == 0)
                        {
                            // The composed-messages tab is tested last among the tabs. It wins
                            // only when no earlier panel is at index 0 in its own parent.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamevac_messaggi%20composti.htm";
                        }
                        else
                        {
                            // The catch-all here means this case never leaves helpPage null once
                            // the lookup succeeds.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamevac_programmazione.htm";
                        }
                        break;
                    }
                    // ucIASPager reads no state and cannot throw inside the switch.
                    case "ucIASPager":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/basi%20microfoniche.htm";
                        break;
                    case "ucIFAMFFT":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifamfft_programmazione.htm";
                        break;
                    // ucPsu and ucPsu1000 are separate screens with separate pages. Neither
                    // depends on the node model.
                    case "ucPsu":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifm24160_programmazione.htm";
                        break;
                    case "ucPsu1000":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifampsu_programmazione.htm";
                        break;
                    // ucNac and ucTerminaliPrg can both end on the terminal programming page:
                    // ucNac when pnlCompact shows, ucTerminaliPrg as its catch-all.
                    case "ucNac":
                    {
                        ucNac ucNac2 = panelMainDock.Controls.OfType<ucNac>().FirstOrDefault((ucNac ctrl) => ctrl.Visible);
                        // pnlCompact being visible chooses the terminal page. Every other layout
                        // of this control goes to the expansion-module page.
                        if (ucNac2.pnlCompact.Visible)
                        {
                            // Example: pnlCompact visible gives the terminal page. Hidden,
                            // including hidden through a parent, gives the expansion-module page.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/terminale_programmazione.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmxio_programmazione.htm";
                        }
                        break;
                    }
                    // ucZone, ucAssegnaZone, ucZoneAudio and ucMicroZone map to four different
                    // pages. Only ucMicroZone reads extra state, through A[3].
                    case "ucZone":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/zone.htm";
                        break;
                    case "ucAssegnaZone":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/zone_dispositivi.htm";
                        break;
                    case "ucWizardGruppi":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/gruppi%20di%20uscite_dispositivi.htm";
                        break;
                    // ucIasEvac reads no inner panel and always gets the audio-zone output-group
                    // page.
                    case "ucIasEvac":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/gruppi%20di%20uscite_zone%20audio.htm";
                        break;
                    case "ucZoneAudio":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/zone%20audio.htm";
                        break;
                    // ucEquation and ucEquationIAS share the equations page.
                    case "ucEquation":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/equazioni.htm";
                        break;
                    // ucLogger, ucMatrixEv and ucTrigger are name-only cases with one fixed page
                    // each.
                    case "ucLogger":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/registro%20eventi.htm";
                        break;
                    case "ucMatrixEv":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/matrice%20evacuazione.htm";
                        break;
                    case "ucTrigger":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/trigger.htm";
                        break;
                    case "ucMapsCam":
                    {
                        // The typed lookup must succeed before mtbMappe is read. A null instance
                        // throws into the catch.
                        ucMapsCam ucMapsCam4 = panelMainDock.Controls.OfType<ucMapsCam>().FirstOrDefault((ucMapsCam ctrl) => ctrl.Visible);
                        // While the maps toolbar is visible the display-maps page is used.
                        // Otherwise the camera page is used.
                        if (ucMapsCam4.mtbMappe.Visible)
                        {
                            // mtbMappe is judged only by Visible, which also needs every parent up
                            // to the form to be shown.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/mappe_display.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/mappe_telecamere.htm";
                        }
                        break;
                    }
                    // ucDataOra and the remaining name-only cases below cannot throw and always
                    // give a non-null helpPage.
                    case "ucDataOra":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/data_ora.htm";
                        break;
                    case "ucIASAudioSector":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/settori%20audio.htm";
                        break;
                    case "ucGruppiIAS":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/gruppi%20di%20uscite_vocale.htm";
                        break;
                    case "ucLanCcom":
                    {
                        // If no visible ucLanCcom exists, the combined splitter test dereferences
                        // null and the catch takes over.
                        ucLanCcom ucLanCcom4 = panelMainDock.Controls.OfType<ucLanCcom>().FirstOrDefault((ucLanCcom ctrl) => ctrl.Visible);
                        // All three splitters being visible at once marks the main LAN settings
                        // view. This check must stay first, because the later tab checks could
                        // also match in that view.
                        if (ucLanCcom4.pnlSplitterBacnet.Visible && ucLanCcom4.pnlSplitterMail.Visible && ucLanCcom4.pnlSplitterDns.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/c-com_lan.htm";
                        }
                        else if (ucLanCcom4.pnlRubrica.Visible)
                        {
                            // pnlRubrica is tested before the action checks, so a visible address
                            // book wins over a visible action tab.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/c-com_contatti.htm";
                        }
                        else if (ucLanCcom4.panelAction.Visible && ucLanCcom4.pnlActionTab.Visible)
                        {
                            // Two routes lead to the actions page. Both need pnlActionTab visible,
                            // together with either panelAction or dgAzioniCentrale.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/c-com_azioni.htm";
                        }
                        else if (ucLanCcom4.dgAzioniCentrale.Visible && ucLanCcom4.pnlActionTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/c-com_azioni.htm";
                        }
                        else if (ucLanCcom4.pnlOnvifTab.Visible)
                        {
                            // The camera and evacuation pages are the same ones ucLan uses.
                            // Editing one of these fragments changes help for both screens.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifmlan_telecamere.htm";
                        }
                        else if (ucLanCcom4.pnlEvacTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/sistemi%20evac.htm";
                        }
                        else if (ucLanCcom4.pnlMapTab.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#/programmazione/mappe_comunicatore.htm";
                        }
                        else
                        {
                            // Catch-all: once the lookup succeeds, this case never leaves helpPage
                            // null.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/c-com_programmazione.htm";
                        }
                        break;
                    }
                    // ucCloud and the cloud tab of ucLan share one page.
                    case "ucCloud":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/cloud.htm";
                        break;
                    case "ucPanelMicro":
                    {
                        // A null lookup result throws on the next line and lands in the catch.
                        ucPanelMicro ucPanelMicro4 = panelMainDock.Controls.OfType<ucPanelMicro>().FirstOrDefault((ucPanelMicro ctrl) => ctrl.Visible);
                        // When the fast-settings panel is shown, the help is about the network
                        // settings rather than general panel programming.
                        if (ucPanelMicro4.pnlFastSettings.Visible)
                        {
                            // Example: pnlFastSettings showing gives the network page, the same
                            // page ucHornet, ucIFAMIDANET and ucImpianto always get.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/centrale_programmazione.htm";
                        }
                        break;
                    }
                    // Same split as ucPanelMicro. The two cases differ only in the control type
                    // looked up.
                    case "ucPanelCompact":
                    {
                        ucPanelCompact ucPanelCompact4 = panelMainDock.Controls.OfType<ucPanelCompact>().FirstOrDefault((ucPanelCompact ctrl) => ctrl.Visible);
                        if (ucPanelCompact4.pnlFastSettings.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/centrale_programmazione.htm";
                        }
                        break;
                    }
                    case "ucTerminaliPrg":
                    {
                        // The combo text is read only after pnlMainBoard.Visible is true, because
                        // && stops at the first false operand.
                        ucTerminaliPrg ucTerminaliPrg4 = panelMainDock.Controls.OfType<ucTerminaliPrg>().FirstOrDefault((ucTerminaliPrg ctrl) => ctrl.Visible);
                        // The Text compare is exact and case-sensitive. Any other combo value with
                        // pnlMainBoard visible falls through to the expansion or general terminal
                        // checks.
                        if (ucTerminaliPrg4.pnlMainBoard.Visible && ucTerminaliPrg4.cmbType.Text == "INPUT")
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ingresso_parametri.htm";
                        }
                        else if (ucTerminaliPrg4.pnlMainBoard.Visible && ucTerminaliPrg4.cmbType.Text == "OUTPUT")
                        {
                            // Example: pnlMainBoard visible and cmbType.Text equal to OUTPUT fails
                            // the INPUT test and passes this one, giving the output parameters
                            // page.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/uscita_parametri.htm";
                        }
                        else if (ucTerminaliPrg4.pnlExp.Visible)
                        {
                            // pnlExp is tested only after both main-board tests fail, so a visible
                            // main board with a matching combo value always wins over it.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/m-exp_espansione.htm";
                        }
                        else
                        {
                            // The general terminal page is the catch-all, so this case never
                            // leaves helpPage null.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/terminale_programmazione.htm";
                        }
                        break;
                    }
                    // ucHornet, ucIFAMIDANET and ucImpianto share the network page with no inner
                    // test.
                    case "ucHornet":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                        break;
                    case "ucIFAMIDANET":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                        break;
                    case "ucModuleLoop":
                    {
                        // A missing visible instance throws on the first panel test, not here,
                        // because FirstOrDefault itself returns null without throwing.
                        ucModuleLoop ucModuleLoop4 = panelMainDock.Controls.OfType<ucModuleLoop>().FirstOrDefault((ucModuleLoop ctrl) => ctrl.Visible);
                        // If neither pnlCompact nor pnlMax is visible, helpPage stays null, which
                        // ends in the local PDF.
                        if (ucModuleLoop4.pnlCompact.Visible)
                        {
                            // pnlCompact is tested first, so if both panels were visible the loop
                            // programming page would win.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/loop_programmazione.htm";
                        }
                        else if (ucModuleLoop4.pnlMax.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ifm2l_programmazione.htm";
                        }
                        break;
                    }
                    // Real-time device help sits in the software section, like the other real-time
                    // pages chosen elsewhere by a visible legend.
                    case "ucRealTime":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/tempo%20reale%20dispositvo.htm";
                        break;
                    case "ucMicroZone":
                        // A[3] picks the input or the output page. Any value other than 1 or 2
                        // leaves helpPage null, which ends in the local PDF.
                        if (A[3] == 1)
                        {
                            // A[3] is read with no typed lookup. Example: A[3] equal to 1 gives
                            // the input page. An A with fewer than four elements throws here and
                            // lands in the catch.
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/ingresso.htm";
                        }
                        else if (A[3] == 2)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/uscita.htm";
                        }
                        break;
                    case "ucEquationIAS":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/equazioni.htm";
                        break;
                    // Unlike ucTimer, this screen has no legend or holiday test, so it has only
                    // two outcomes.
                    case "ucTimerIAS":
                    {
                        ucTimerIAS ucTimerIAS4 = panelMainDock.Controls.OfType<ucTimerIAS>().FirstOrDefault((ucTimerIAS ctrl) => ctrl.Visible);
                        // The periodic actions page is used only while pnlPeriodicsNoSelected is
                        // visible. Every other state of this screen shows the timer page.
                        if (ucTimerIAS4.pnlPeriodicsNoSelected.Visible)
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/azioni%20periodiche.htm";
                        }
                        else
                        {
                            helpPage = AnchiseGeneral.EnglishManual + "#programmazione/timer.htm";
                        }
                        break;
                    }
                    // ucMixer reads no state and always gets the mixer page.
                    case "ucMixer":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/mixer.htm";
                        break;
                    // ucExpModule and the expansion branch of ucTerminaliPrg share one page.
                    case "ucExpModule":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/m-exp_espansione.htm";
                        break;
                    // ucImpianto reads no state and shares the network page listed under ucHornet.
                    case "ucImpianto":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                        break;
                    // ucConsumiLoop reads no state and always gets the loop consumption page.
                    case "ucConsumiLoop":
                        helpPage = AnchiseGeneral.EnglishManual + "#programmazione/consumi%20del%20loop.htm";
                        break;
                    case "ucNewPanelMicro":
                        helpPage = AnchiseGeneral.EnglishManual + "#software/pagina%20iniziale.htm";
                        break;
                    // default covers unlisted Names and a null screenName alike.
                    default:
                        // Process.Start(string) on .NET Framework goes through the shell, so the
                        // default browser opens the start page. It returns early, with no
                        // reachability check and no PDF fallback.
                        Process.Start(AnchiseGeneral.EnglishManual);
                        // This return skips both the start-page probe and the final probe. If
                        // Process.Start throws instead, the exception goes to the catch below,
                        // which probes the start page.
                        return;
                }
            }
            catch (Exception)
            {
                // The request uses HttpWebRequest defaults: redirects are followed and the call
                // blocks the calling thread until the server answers or the default timeout
                // passes.
                try
                {
                    // Reached when choosing a page threw. The manual's start page is probed with a
                    // real GET. If the server answers with an error status, GetResponse throws,
                    // and the local PDF is used instead.
                    HttpWebRequest httpWebRequest7 = (HttpWebRequest)WebRequest.Create(AnchiseGeneral.EnglishManual);
                    // GetResponse throws WebException for 4xx and 5xx statuses. The test below
                    // therefore only sees statuses that did not throw.
                    HttpWebResponse httpWebResponse6 = (HttpWebResponse)httpWebRequest7.GetResponse();
                    // If the status is not OK and nothing threw, neither the browser nor the PDF
                    // is opened here. Control leaves this catch and continues to the probe at the
                    // end, using helpPage as it stood when the switch threw.
                    if (httpWebResponse6.StatusCode == HttpStatusCode.OK)
                    {
                        // UseShellExecute is set so that the URL is handed to the default browser
                        // rather than run as a program.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = AnchiseGeneral.EnglishManual,
                            UseShellExecute = true
                        });
                        // Closing after the browser is started keeps the response open only for
                        // the short time Process.Start takes.
                        httpWebResponse6.Close();
                        // Returning here skips the page probe at the end of the method, which
                        // would otherwise run with whatever helpPage held.
                        return;
                    }
                }
                catch (Exception)
                {
                    // The PDF language follows Database.findLanguage(): the Italian file for
                    // italiano.str, otherwise the English file. A missing file is skipped with no
                    // message.
                    if (Database.findLanguage() != "italiano.str")
                    {
                        // Example: findLanguage returning anything but italiano.str, null
                        // included, selects englishPdf. When that file is absent nothing opens
                        // here.
                        if (System.IO.File.Exists(englishPdf))
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = englishPdf,
                                UseShellExecute = true
                            });
                        }
                    }
                    else if (System.IO.File.Exists(italianPdf))
                    {
                        // The Italian file opens only when findLanguage returns exactly
                        // italiano.str. After either PDF step, control continues to the probe at
                        // the end. If helpPage is still null, that probe reaches its own PDF
                        // fallback too.
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = italianPdf,
                            UseShellExecute = true
                        });
                    }
                }
            }
        }
        else
        {
            // The outer try only catches exceptions thrown from inside the inner catch, for
            // example Process.Start failing on the PDF. Its handler repeats the same
            // probe-then-PDF sequence.
            try
            {
                // Inside this inner try, an exception from the switch lands in the inner catch. An
                // exception from that inner catch lands in the outer catch further down.
                try
                {
                    // Same ordinal switch with the same screen names as the English branch, but
                    // every page is built on AnchiseGeneral.ItalianManual.
                    switch (screenName)
                    {
                        case "ucNewPanelUltraMicro":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/pagina%20iniziale.htm";
                            break;
                        case "ucPanel":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/centrale_programmazione.htm";
                            break;
                        case "ucCpu":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpmcpu_programmazione.htm";
                            break;
                        // Here the two named models are settled before any control lookup. Other
                        // models follow the front-then-display tests below.
                        case "ucRepeater":
                        {
                            // For these two models the page is settled before the control is
                            // looked up, so the ucRepeater lookup is never done for them.
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                            {
                                // Example: on a node with the first model string, every repeater
                                // view gives the compact page, whether front, display or neither
                                // panel shows.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/compact_micro_programmazione.htm";
                                // These breaks leave the switch from inside the braces. No
                                // ucRepeater lookup runs for these models, so a missing visible
                                // instance cannot throw for them.
                                break;
                            }
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-C200xZE")
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/compact_micro_programmazione.htm";
                                break;
                            }
                            // Only non-MICRO and non-C200xZE repeaters reach this line. If neither
                            // panel is visible, helpPage stays null.
                            ucRepeater ucRepeater4 = panelMainDock.Controls.OfType<ucRepeater>().FirstOrDefault((ucRepeater ctrl) => ctrl.Visible);
                            // Early breaks replace the else-if chain used in the English case. For
                            // other models the outcomes are the same: parameters, display, or
                            // null.
                            if (ucRepeater4.pnlFront.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpmcpu_parametri.htm";
                                break;
                            }
                            // Reached only when pnlFront is hidden. If pnlDisplay is hidden too,
                            // helpPage stays null.
                            if (ucRepeater4.pnlDisplay.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpmcpu_display.htm";
                            }
                            break;
                        }
                        // ucCode reads no state here either and always gets the codes page.
                        case "ucCode":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/codici_incendio.htm";
                            break;
                        case "ucFiltroEventi":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/filtro%20eventi.htm";
                            break;
                        case "ucAction":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/azioni_incendio.htm";
                            break;
                        case "ucLed":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/led_programmazione.htm";
                            break;
                        // As in the English branch, any model other than the two listed leaves
                        // helpPage null and ends in the local PDF.
                        case "ucLedCompact":
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-C200xZE")
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/led_programmazione.htm";
                            }
                            else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/led_programmazione.htm";
                            }
                            break;
                        case "ucEstinzione":
                        {
                            // If the typed lookup finds nothing, the null dereference on the next
                            // line is caught by the inner catch, which probes the Italian start
                            // page.
                            ucEstinzione ucEstinzione3 = panelMainDock.Controls.OfType<ucEstinzione>().FirstOrDefault((ucEstinzione ctrl) => ctrl.Visible);
                            // Zones, then points, then group actions, then the plain page, in the
                            // same order as the English branch.
                            if (ucEstinzione3.pnlZone.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione_zone.htm";
                            }
                            else if (ucEstinzione3.pnlPoint.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione_ingressi.htm";
                            }
                            else if (ucEstinzione3.pnlGroupAction.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione_gruppi.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione.htm";
                            }
                            break;
                        }
                        case "ucEstinzioneCompact":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione.htm";
                            break;
                        case "ucEstinzioneMicro":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/estinzione.htm";
                            break;
                        case "ucDispalyEventi":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/tempo%20reale%20centrale.htm";
                            break;
                        // A visible legend gives the real-time loop page. Otherwise the loop
                        // devices page is used.
                        case "ucLoop":
                        {
                            ucLoop ucLoop3 = panelMainDock.Controls.OfType<ucLoop>().FirstOrDefault((ucLoop ctrl) => ctrl.Visible);
                            if (ucLoop3.pnlLegend.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#software/tempo%20reale%20loop.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/loop_dispositivi.htm";
                            }
                            break;
                        }
                        case "ucGruppi":
                        {
                            ucGruppi ucGruppi3 = panelMainDock.Controls.OfType<ucGruppi>().FirstOrDefault((ucGruppi ctrl) => ctrl.Visible);
                            if (ucGruppi3.pnlLegend.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#software/tempo%20reale%20gruppi.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/gruppi%20di%20uscite_incendio.htm";
                            }
                            break;
                        }
                        // Legend first, then periodic, then holidays, then the timer page as
                        // catch-all.
                        case "ucTimer":
                        {
                            ucTimer ucTimer3 = panelMainDock.Controls.OfType<ucTimer>().FirstOrDefault((ucTimer ctrl) => ctrl.Visible);
                            if (ucTimer3.pnlLegend.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#software/tempo%20reale%20timer.htm";
                            }
                            else if (ucTimer3.pnlPeriodicsNoSelected.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/azioni%20periodiche.htm";
                            }
                            else if (ucTimer3.pnlHolidays.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/festività.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/timer.htm";
                            }
                            break;
                        }
                        case "ucReportDiag":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/diagnostica.htm";
                            break;
                        case "ucReportNewWT":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/walk%20test.htm";
                            break;
                        case "ucReportLamp":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/diagnostica.htm";
                            break;
                        case "ucUsers":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/tasto%20gestione%20account.htm";
                            break;
                        case "ucPanelUltra":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/centrale_programmazione.htm";
                            break;
                        case "ucRepeaterIAS":
                        {
                            // The local variable has the same name as its type. C# resolves the
                            // type name in the declaration and in the lambda parameter, and the
                            // variable name afterwards.
                            ucRepeaterIAS ucRepeaterIAS = panelMainDock.Controls.OfType<ucRepeaterIAS>().FirstOrDefault((ucRepeaterIAS ctrl) => ctrl.Visible);
                            if (ucRepeaterIAS.pnlFront.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpamias_parametri.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpamias_display.htm";
                            }
                            break;
                        }
                        case "ucCpuFPAMIAS":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/fpamias_programmazione.htm";
                            break;
                        case "ucCodeIAS":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/codici_vocale.htm";
                            break;
                        case "ucActionIAS":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/azioni_vocale.htm";
                            break;
                        case "ucDialer4G":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_programmazione.htm";
                            break;
                        // A MODELLO read through A[0] and A[1] out of range throws before any tab
                        // test and lands in the inner catch.
                        case "ucDialerCompact":
                            // Tabs map to pages in the same way as in the English branch. The
                            // active tab is the panel at child index 0 of its parent.
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO != "PRAESIDIA-MICRO")
                            {
                                // Here too the variable shares its type's name. Member accesses on
                                // it below refer to the instance, not the type.
                                ucDialerCompact ucDialerCompact = panelMainDock.Controls.OfType<ucDialerCompact>().FirstOrDefault((ucDialerCompact ctrl) => ctrl.Visible);
                                if (ucDialerCompact.pnlOptionTab.Parent.Controls.GetChildIndex(ucDialerCompact.pnlOptionTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_programmazione.htm";
                                }
                                else if (ucDialerCompact.pnlAddressTab.Parent.Controls.GetChildIndex(ucDialerCompact.pnlAddressTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_contatti.htm";
                                }
                                else if (ucDialerCompact.pnlVocalTab.Parent.Controls.GetChildIndex(ucDialerCompact.pnlVocalTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_messaggi%20vocali.htm";
                                }
                                else if (ucDialerCompact.pnlActionTab.Parent.Controls.GetChildIndex(ucDialerCompact.pnlActionTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_azioni.htm";
                                }
                                else if (ucDialerCompact.pnlMsgTab.Parent.Controls.GetChildIndex(ucDialerCompact.pnlMsgTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_sms.htm";
                                }
                            }
                            else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-MICRO")
                            {
                                // Reached only for the exact model string excluded above. Its tab
                                // tests mirror those of the first branch one for one.
                                ucDialerCompact ucDialerCompact2 = panelMainDock.Controls.OfType<ucDialerCompact>().FirstOrDefault((ucDialerCompact ctrl) => ctrl.Visible);
                                if (ucDialerCompact2.pnlOptionTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlOptionTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_programmazione.htm";
                                }
                                else if (ucDialerCompact2.pnlAddressTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlAddressTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_contatti.htm";
                                }
                                else if (ucDialerCompact2.pnlVocalTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlVocalTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_messaggi%20vocali.htm";
                                }
                                else if (ucDialerCompact2.pnlActionTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlActionTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_azioni.htm";
                                }
                                else if (ucDialerCompact2.pnlMsgTab.Parent.Controls.GetChildIndex(ucDialerCompact2.pnlMsgTab) == 0)
                                {
                                    helpPage = AnchiseGeneral.ItalianManual + "#programmazione/comunicatore_tel_sms.htm";
                                }
                            }
                            // Either model branch can reach this break with helpPage null when no
                            // tab is at index 0.
                            break;
                        // Tabs are tested in the same order as in the English branch: map,
                        // address, action, camera, evacuation, cloud, then the two BACnet tests
                        // and the catch-all.
                        case "ucLan":
                        {
                            ucLan ucLan3 = panelMainDock.Controls.OfType<ucLan>().FirstOrDefault((ucLan ctrl) => ctrl.Visible);
                            if (ucLan3.pnlMapTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/mappe_comunicatore.htm";
                            }
                            else if (ucLan3.pnlAddressTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmlan_contatti.htm";
                            }
                            else if (ucLan3.pnlActionTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmlan_azioni.htm";
                            }
                            else if (ucLan3.pnlOnvifTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmlan_telecamere.htm";
                            }
                            else if (ucLan3.pnlEvacTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/sistemi%20evac.htm";
                            }
                            else if (ucLan3.pnlCloudTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/cloud.htm";
                            }
                            else if (ucLan3.ckbBacnet.Checked && ucLan3.pnlBacnetTab.Visible)
                            {
                                // In this branch the points page needs ckbBacnet checked and
                                // pnlBacnetTab visible. Checked alone gives the licence page
                                // below.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/bacnet_punti.htm";
                            }
                            else if (ucLan3.ckbBacnet.Checked)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/bacnet_licenza.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmlan_programmazione.htm";
                            }
                            break;
                        }
                        case "ucIFAMAMP":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamamp_programmazione.htm";
                            break;
                        // Tabs here are tested in the same order and map to the same pages as in
                        // the English branch.
                        case "ucIFAMEVAC":
                        {
                            ucIFAMEVAC ucIFAMEVAC3 = panelMainDock.Controls.OfType<ucIFAMEVAC>().FirstOrDefault((ucIFAMEVAC ctrl) => ctrl.Visible);
                            // The child index 0 in the parent marks the tab brought to the front.
                            // Visibility alone cannot tell these tabs apart.
                            if (ucIFAMEVAC3.pnlAudioServer.Parent.Controls.GetChildIndex(ucIFAMEVAC3.pnlAudioServer) == 0)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamevac_iass.htm";
                            }
                            else if (ucIFAMEVAC3.pnlPriority.Parent.Controls.GetChildIndex(ucIFAMEVAC3.pnlPriority) == 0)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#/programmazione/ifamevac_file%20audio.htm";
                            }
                            else if (ucIFAMEVAC3.pnlAudioFile.Parent.Controls.GetChildIndex(ucIFAMEVAC3.pnlAudioFile) == 0)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamevac_file%20audio.htm";
                            }
                            else if (ucIFAMEVAC3.pnlSdCard.Parent.Controls.GetChildIndex(ucIFAMEVAC3.pnlSdCard) == 0)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamevac_file%20audio.htm";
                            }
                            else if (ucIFAMEVAC3.pnlCmpMsg.Parent.Controls.GetChildIndex(ucIFAMEVAC3.pnlCmpMsg) == 0)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamevac_messaggi%20composti.htm";
                            }
                            else
                            {
                                // The module programming page is the catch-all when no tested tab
                                // is at index 0.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamevac_programmazione.htm";
                            }
                            break;
                        }
                        case "ucIASPager":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/basi%20microfoniche.htm";
                            break;
                        case "ucIFAMFFT":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifamfft_programmazione.htm";
                            break;
                        case "ucPsu":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifm24160_programmazione.htm";
                            break;
                        case "ucPsu1000":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifampsu_programmazione.htm";
                            break;
                        case "ucNac":
                        {
                            // The variable again shares its type's name, which C# allows.
                            ucNac ucNac = panelMainDock.Controls.OfType<ucNac>().FirstOrDefault((ucNac ctrl) => ctrl.Visible);
                            if (ucNac.pnlCompact.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/terminale_programmazione.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmxio_programmazione.htm";
                            }
                            break;
                        }
                        case "ucZone":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/zone.htm";
                            break;
                        case "ucAssegnaZone":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/zone_dispositivi.htm";
                            break;
                        case "ucWizardGruppi":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/gruppi%20di%20uscite_dispositivi.htm";
                            break;
                        case "ucIasEvac":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/gruppi%20di%20uscite_zone%20audio.htm";
                            break;
                        case "ucZoneAudio":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/zone%20audio.htm";
                            break;
                        case "ucEquation":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/equazioni.htm";
                            break;
                        case "ucLogger":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/registro%20eventi.htm";
                            break;
                        case "ucMatrixEv":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/matrice%20evacuazione.htm";
                            break;
                        case "ucTrigger":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/trigger.htm";
                            break;
                        // mtbMappe visible gives the display-maps page. Otherwise the camera page
                        // is used.
                        case "ucMapsCam":
                        {
                            ucMapsCam ucMapsCam3 = panelMainDock.Controls.OfType<ucMapsCam>().FirstOrDefault((ucMapsCam ctrl) => ctrl.Visible);
                            if (ucMapsCam3.mtbMappe.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/mappe_display.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/mappe_telecamere.htm";
                            }
                            break;
                        }
                        case "ucDataOra":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/data_ora.htm";
                            break;
                        case "ucIASAudioSector":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/settori%20audio.htm";
                            break;
                        case "ucGruppiIAS":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/gruppi%20di%20uscite_vocale.htm";
                            break;
                        case "ucLanCcom":
                        {
                            ucLanCcom ucLanCcom3 = panelMainDock.Controls.OfType<ucLanCcom>().FirstOrDefault((ucLanCcom ctrl) => ctrl.Visible);
                            // This three-splitter check must stay ahead of the tab checks, as in
                            // the English branch.
                            if (ucLanCcom3.pnlSplitterBacnet.Visible && ucLanCcom3.pnlSplitterMail.Visible && ucLanCcom3.pnlSplitterDns.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/c-com_lan.htm";
                            }
                            else if (ucLanCcom3.pnlRubrica.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/c-com_contatti.htm";
                            }
                            else if (ucLanCcom3.panelAction.Visible && ucLanCcom3.pnlActionTab.Visible)
                            {
                                // Either route to the actions page needs pnlActionTab visible.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/c-com_azioni.htm";
                            }
                            else if (ucLanCcom3.dgAzioniCentrale.Visible && ucLanCcom3.pnlActionTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/c-com_azioni.htm";
                            }
                            else if (ucLanCcom3.pnlOnvifTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifmlan_telecamere.htm";
                            }
                            else if (ucLanCcom3.pnlEvacTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/sistemi%20evac.htm";
                            }
                            else if (ucLanCcom3.pnlMapTab.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#/programmazione/mappe_comunicatore.htm";
                            }
                            else
                            {
                                // Catch-all: no tested panel visible gives the C-COM programming
                                // page.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/c-com_programmazione.htm";
                            }
                            break;
                        }
                        case "ucCloud":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/cloud.htm";
                            break;
                        // pnlFastSettings visible gives the network page. Otherwise the panel
                        // programming page is used.
                        case "ucPanelMicro":
                        {
                            ucPanelMicro ucPanelMicro3 = panelMainDock.Controls.OfType<ucPanelMicro>().FirstOrDefault((ucPanelMicro ctrl) => ctrl.Visible);
                            if (ucPanelMicro3.pnlFastSettings.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/centrale_programmazione.htm";
                            }
                            break;
                        }
                        case "ucPanelCompact":
                        {
                            ucPanelCompact ucPanelCompact3 = panelMainDock.Controls.OfType<ucPanelCompact>().FirstOrDefault((ucPanelCompact ctrl) => ctrl.Visible);
                            if (ucPanelCompact3.pnlFastSettings.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/centrale_programmazione.htm";
                            }
                            break;
                        }
                        case "ucTerminaliPrg":
                        {
                            // A missing visible instance throws on the next line, and the inner
                            // catch probes the Italian start page.
                            ucTerminaliPrg ucTerminaliPrg3 = panelMainDock.Controls.OfType<ucTerminaliPrg>().FirstOrDefault((ucTerminaliPrg ctrl) => ctrl.Visible);
                            // The exact, case-sensitive combo text picks between the input and
                            // output parameter pages.
                            if (ucTerminaliPrg3.pnlMainBoard.Visible && ucTerminaliPrg3.cmbType.Text == "INPUT")
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ingresso_parametri.htm";
                            }
                            else if (ucTerminaliPrg3.pnlMainBoard.Visible && ucTerminaliPrg3.cmbType.Text == "OUTPUT")
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/uscita_parametri.htm";
                            }
                            else if (ucTerminaliPrg3.pnlExp.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/m-exp_espansione.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/terminale_programmazione.htm";
                            }
                            break;
                        }
                        case "ucHornet":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                            break;
                        case "ucIFAMIDANET":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                            break;
                        case "ucModuleLoop":
                        {
                            ucModuleLoop ucModuleLoop3 = panelMainDock.Controls.OfType<ucModuleLoop>().FirstOrDefault((ucModuleLoop ctrl) => ctrl.Visible);
                            // pnlCompact wins over pnlMax if both were visible. Neither visible
                            // leaves helpPage null.
                            if (ucModuleLoop3.pnlCompact.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/loop_programmazione.htm";
                            }
                            else if (ucModuleLoop3.pnlMax.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ifm2l_programmazione.htm";
                            }
                            break;
                        }
                        case "ucRealTime":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/tempo%20reale%20dispositvo.htm";
                            break;
                        case "ucMicroZone":
                            // Only 1 and 2 map to a page. Any other A[3] leaves helpPage null, which
                            // ends in the local PDF.
                            if (A[3] == 1)
                            {
                                // Example: A[3] equal to 2 skips this test and gives the output
                                // page below.
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/ingresso.htm";
                            }
                            else if (A[3] == 2)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/uscita.htm";
                            }
                            break;
                        case "ucEquationIAS":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/equazioni.htm";
                            break;
                        // Two outcomes only, with no legend or holiday test.
                        case "ucTimerIAS":
                        {
                            ucTimerIAS ucTimerIAS3 = panelMainDock.Controls.OfType<ucTimerIAS>().FirstOrDefault((ucTimerIAS ctrl) => ctrl.Visible);
                            if (ucTimerIAS3.pnlPeriodicsNoSelected.Visible)
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/azioni%20periodiche.htm";
                            }
                            else
                            {
                                helpPage = AnchiseGeneral.ItalianManual + "#programmazione/timer.htm";
                            }
                            break;
                        }
                        case "ucMixer":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/mixer.htm";
                            break;
                        case "ucExpModule":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/m-exp_espansione.htm";
                            break;
                        case "ucImpianto":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/reti%20hornet%20e%20idanet.htm";
                            break;
                        case "ucConsumiLoop":
                            helpPage = AnchiseGeneral.ItalianManual + "#programmazione/consumi%20del%20loop.htm";
                            break;
                        case "ucNewPanelMicro":
                            helpPage = AnchiseGeneral.ItalianManual + "#software/pagina%20iniziale.htm";
                            break;
                        default:
                            // Unknown or null screen names open the Italian start page through the
                            // shell, with no reachability check.
                            Process.Start(AnchiseGeneral.ItalianManual);
                            // Returning here skips the probe at the end. A throw from
                            // Process.Start goes to the inner catch instead.
                            return;
                    }
                }
                catch (Exception)
                {
                    // Any failure in this probe, such as no network, a name lookup error or an
                    // HTTP error status, goes to the nested catch.
                    try
                    {
                        // Same start-page probe as the English branch, reached when choosing a
                        // page threw. An error status or no network makes GetResponse throw, which
                        // leads to the local PDF.
                        HttpWebRequest httpWebRequest6 = (HttpWebRequest)WebRequest.Create(AnchiseGeneral.ItalianManual);
                        HttpWebResponse httpWebResponse5 = (HttpWebResponse)httpWebRequest6.GetResponse();
                        // A non-OK status that does not throw falls through with no return.
                        // Control then continues to the probe at the end with helpPage as it
                        // stood.
                        if (httpWebResponse5.StatusCode == HttpStatusCode.OK)
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = AnchiseGeneral.ItalianManual,
                                UseShellExecute = true
                            });
                            httpWebResponse5.Close();
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        // Example: FileLingua equal to italiano.str with findLanguage returning
                        // another value uses ItalianManual online but englishPdf here.
                        if (Database.findLanguage() != "italiano.str")
                        {
                            if (System.IO.File.Exists(englishPdf))
                            {
                                Process.Start(new ProcessStartInfo
                                {
                                    FileName = englishPdf,
                                    UseShellExecute = true
                                });
                            }
                        }
                        else if (System.IO.File.Exists(italianPdf))
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = italianPdf,
                                UseShellExecute = true
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
                // This probe and its fallback run only after the inner fallback threw, so the
                // Italian start page is requested a second time.
                try
                {
                    // Reached only when the inner catch itself threw. It repeats the start-page
                    // probe and the PDF fallback.
                    HttpWebRequest httpWebRequest5 = (HttpWebRequest)WebRequest.Create(AnchiseGeneral.ItalianManual);
                    HttpWebResponse httpWebResponse4 = (HttpWebResponse)httpWebRequest5.GetResponse();
                    // As above, a non-OK status that does not throw falls through to the probe at
                    // the end.
                    if (httpWebResponse4.StatusCode == HttpStatusCode.OK)
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = AnchiseGeneral.ItalianManual,
                            UseShellExecute = true
                        });
                        httpWebResponse4.Close();
                        return;
                    }
                }
                catch (Exception)
                {
                    // The PDF choice here also follows Database.findLanguage(), not FileLingua.
                    if (Database.findLanguage() != "italiano.str")
                    {
                        // An exception thrown here is not caught anywhere in this method and
                        // leaves it.
                        if (System.IO.File.Exists(englishPdf))
                        {
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = englishPdf,
                                UseShellExecute = true
                            });
                        }
                    }
                    else if (System.IO.File.Exists(italianPdf))
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = italianPdf,
                            UseShellExecute = true
                        });
                    }
                }
            }
        }
        // The chosen page is opened only after a GET on its address returns OK. The part after '#'
        // is not sent in the HTTP request, so the check really tests whether the manual itself can
        // be reached. If helpPage is null, WebRequest.Create throws and the local PDF is used.
        try
        {
            // This probe uses helpPage exactly as the branches left it. It also runs after a
            // branch's catch has already opened something without returning.
            try
            {
                // A null helpPage comes from screens where no condition matched. Create throws on it,
                // which sends this case to the catch below.
                HttpWebRequest httpWebRequest7 = (HttpWebRequest)WebRequest.Create(helpPage);
                // The GET uses HttpWebRequest defaults, so redirects are followed and the calling
                // thread waits until the server answers or the default timeout passes.
                HttpWebResponse httpWebResponse2 = (HttpWebResponse)httpWebRequest7.GetResponse();
                // Any status other than OK that does not throw leaves nothing opened and shows no
                // message.
                if (httpWebResponse2.StatusCode == HttpStatusCode.OK)
                {
                    // Process.Start receives the full helpPage, fragment included, so the browser
                    // resolves the page inside the manual.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = helpPage,
                        UseShellExecute = true
                    });
                    // The response is closed after the browser is started. On the exception path
                    // no response object exists to close.
                    httpWebResponse2.Close();
                }
            }
            catch (Exception)
            {
                // Handles no network, an HTTP error status, or a null address. The PDF in the
                // matching language opens only if the file exists.
                if (Database.findLanguage() != "italiano.str")
                {
                    // Example: a null helpPage with findLanguage returning italiano.str skips this
                    // block and opens italianPdf if it exists.
                    if (System.IO.File.Exists(englishPdf))
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = englishPdf,
                            UseShellExecute = true
                        });
                    }
                }
                else if (System.IO.File.Exists(italianPdf))
                {
                    // Only an exact italiano.str from findLanguage reaches this Italian file.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = italianPdf,
                        UseShellExecute = true
                    });
                }
            }
        }
        catch (Exception)
        {
            // Reached only when the fallback above threw, for example if starting the PDF viewer
            // failed. The probe and fallback run once more, and an exception from this second
            // round leaves the method.
            try
            {
                // Example: a null helpPage makes Create throw again, so this retry goes straight
                // to the second PDF attempt.
                HttpWebRequest httpWebRequest6 = (HttpWebRequest)WebRequest.Create(helpPage);
                HttpWebResponse httpWebResponse5 = (HttpWebResponse)httpWebRequest6.GetResponse();
                // As in the first round, a status that is not OK and does not throw opens nothing
                // and shows nothing.
                if (httpWebResponse5.StatusCode == HttpStatusCode.OK)
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = helpPage,
                        UseShellExecute = true
                    });
                    httpWebResponse5.Close();
                }
            }
            catch (Exception)
            {
                // Second attempt at the local PDF. Its language follows Database.findLanguage(),
                // and a missing file is skipped with no message.
                if (Database.findLanguage() != "italiano.str")
                {
                    // An exception from starting the PDF here is not caught in this method.
                    if (System.IO.File.Exists(englishPdf))
                    {
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = englishPdf,
                            UseShellExecute = true
                        });
                    }
                }
                else if (System.IO.File.Exists(italianPdf))
                {
                    // This is the last step of the method. Whether or not a file opens, the method
                    // ends here.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = italianPdf,
                        UseShellExecute = true
                    });
                }
            }
        }
    }
}
