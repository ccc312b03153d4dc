/*
 * Lets the user edit the input and output groups and the on and off actions of one selected line,
 * and keeps the panel's controls in step with the configuration held in _Ram_Globale. The record
 * is found by _tipoCline, which picks the kind of module, and by the index array _A, whose
 * positions 0, 1, 3, 4, 5 and 9 are read depending on that kind. ShowGroupIn and ShowGroupOut work
 * in a fixed order: they copy the line's location into _Main.pubCommnLine, open FormGroupList
 * modally, read the group value back and pass it to showButtonGroupIN or showButtonGroupOut. Those
 * two either show the number in a text box or, when ControllaLivelloUser returns false, swap in a
 * view button with an icon. Arbitraggio() returns the owning module's value; the action buttons
 * use it to choose between FormDialogAction and FormDialogActionIAS.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucCommonLinePrg : UserControl
    {
        /// <summary>
        /// Edits the input group of the current line. Only _tipoCline 0, 1, 3 and 6 have a case
        /// here. For any other value no dialog opens, GroupListOrigin stays 0, and
        /// showButtonGroupIN(0) still runs at the end. The Arbitraggio argument is only passed on
        /// to FormGroupList.
        /// </summary>
        public void ShowGroupIn(byte Arbitraggio)
        {
            // Holds the group value twice: before the dialog it is the starting value handed to
            // FormGroupList, and after the dialog it is read again from the record so the final
            // display call shows what the record holds once the dialog has closed.
            int GroupListOrigin = 0;

            // Every case indexes cluster and node with _A[0] and _A[1]; the cases differ in which
            // module collection and element the remaining indexes of _A select.
            switch (_tipoCline)
            {
                case 0:

                    // Device on a loop: _A[3] selects the loop module, _A[4] the loop on it and
                    // _A[5] the device, whose group sits under CommonLinePrg.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups;

                    // pubCommnLine is filled before the dialog is built, and _Main is passed to
                    // the dialog. tipo follows _tipoCline: 0 gives 1, 1 gives 2, 3 gives 4 and 6
                    // gives 6. cabinet comes from the module board's SLot.
                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = _A[4];
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 1;
                    // protocollo is the loop's Type only in this device case; every other case in
                    // both methods sets it to 0.
                    _Main.pubCommnLine.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;

                    // The fourth argument is 0 in every call in ShowGroupIn and 1 in every call in
                    // ShowGroupOut; that argument, the field read and the text box used are what
                    // separate the two methods.
                    FormGroupList FormGroupListIn = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 0, _Main, Arbitraggio);

                    // Arrays are reference types, so the form gets the same _A array, not a copy;
                    // any change either side makes to its elements is visible to both.
                    FormGroupListIn._A = _A;
                    FormGroupListIn.indiceCommonline = _A[5];

                    // The dialog's Location is taken straight from the text box's Left and Top,
                    // which are coordinates relative to the text box's parent.
                    FormGroupListIn.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
                    // ShowDialog blocks until the form closes, so the lines below read the record
                    // only after the user has finished in the dialog.
                    FormGroupListIn.ShowDialog();

                    // Refreshes the text box from the record after the dialog, rather than from
                    // GroupListOrigin, which still holds the value from before the dialog.
                    txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups;

                    // GroupListOrigin is brought up to date here so that showButtonGroupIN at the
                    // end works on the value after the dialog.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.InputGroups;

                    break;

                case 1:

                    // NAC line: _A[3] selects the NACs module and _A[5] the line, which has no
                    // loop level, so loopOnModulo is set to 0.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 2;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;

                    FormGroupList FormGroupListIn1 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 0, _Main, Arbitraggio);
                    FormGroupListIn1._A = _A;
                    FormGroupListIn1.indiceCommonline = _A[5];

                    FormGroupListIn1.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
                    FormGroupListIn1.ShowDialog();

                    txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups;

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.InputGroups;

                    break;

                case 3:

                    // Line on an IOModule16 board: the group field sits directly on LinePrg, not
                    // under CommonLinePrg, and tipo is 4.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 4;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;

                    FormGroupList FormGroupListIn2 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 0, _Main, Arbitraggio);
                    FormGroupListIn2._A = _A;
                    FormGroupListIn2.indiceCommonline = _A[5];
                    FormGroupListIn2.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
                    FormGroupListIn2.ShowDialog();

                    txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups;
                    

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].InputGroups;

                    break;

                case 6:                 

                    // BessPrg is indexed by _A[9], not _A[3]. There is no board here, so cabinet
                    // is forced to 0 and loopModulo takes _A[9].
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups;

                    _Main.pubCommnLine.cabinet = 0;
                    _Main.pubCommnLine.loopModulo = _A[9];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 6;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].Type;

                    FormGroupList FormGroupListIn3 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 0, _Main, Arbitraggio);
                    FormGroupListIn3._A = _A;
                    FormGroupListIn3.indiceCommonline = _A[5];
                    FormGroupListIn3.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
                    FormGroupListIn3.ShowDialog();

                    txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups;


                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].InputGroups;

                    break;

            }

            // Reached for every _tipoCline; without a matching case it receives 0.
            showButtonGroupIN(GroupListOrigin);
        }

        /// <summary>
        /// Same flow as ShowGroupIn, but for OutputGroup, with mode 1 and txtOutputGroups. Cases
        /// exist for _tipoCline 0, 1, 2, 3, 4 and 6. Any other value opens no dialog and passes 0
        /// to showButtonGroupOut.
        /// </summary>
        public void ShowGroupOut(byte Arbitraggio)
        {
            int GroupListOrigin = 0;

            switch (_tipoCline)
            {
                case 0:

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = _A[4];
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 1;
                    _Main.pubCommnLine.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Type;

                    FormGroupList FormGroupListOut = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);

                    FormGroupListOut._A = _A;
                    FormGroupListOut.indiceCommonline = _A[5];

                    FormGroupListOut.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut.ShowDialog();

                    txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup;

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.OutputGroup;

                    break;

                case 1:

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 2;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;

                    FormGroupList FormGroupListOut1 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);
                    FormGroupListOut1._A = _A;
                    FormGroupListOut1.indiceCommonline = _A[5];
                    FormGroupListOut1.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut1.ShowDialog();

                    txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                    break;

                case 2:

                    // Relay output: _A[3] selects the relay module and _A[5] the relay, whose
                    // group field sits directly on RelePrg; tipo is 3.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 3;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].Type;

                    FormGroupList FormGroupListOut2 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);
                    FormGroupListOut2._A = _A;
                    FormGroupListOut2.indiceCommonline = _A[5];
                    FormGroupListOut2.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut2.ShowDialog();

                    txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup;

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]].OutputGroup;

                    break;

                case 3:

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup;

                    _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 4;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].Type;

                    FormGroupList FormGroupListOut3 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);
                    FormGroupListOut3._A = _A;
                    FormGroupListOut3.indiceCommonline = _A[5];
                    FormGroupListOut3.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut3.ShowDialog();

                    txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup;

                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[_A[5]].OutputGroup;

                    break;

                case 4:

                    // panelMainDock.Tag must be non-null here, because ToString is called on it.
                    // With the tag "ucPsu1000" the group and cabinet are read only when the PSU
                    // board's Enrolled flag is nonzero. With Enrolled 0, GroupListOrigin stays 0
                    // and pubCommnLine.cabinet keeps whatever value an earlier call left in it.
                    // With any other tag both are read without a test.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot;
                        }

                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                            _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot;
                        }
                    }

                    else
                    {
                        GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                        _Main.pubCommnLine.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot;
                    }


                    // These four fields are set on every PSU path, enrolled or not, and tipo 5
                    // marks a PSU line.
                    _Main.pubCommnLine.loopModulo = _A[3];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 5;
                    _Main.pubCommnLine.protocollo = 0;


                    // tipoDevice is guarded by the same tag and Enrolled test. With "ucPsu1000"
                    // and Enrolled 0 it is not written and keeps its previous value.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                        }

                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;
                        }
                    }

                    else _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.Type;


                    // The dialog opens on every PSU path. On the "ucPsu1000", Enrolled 0 path it
                    // starts from GroupListOrigin 0.
                    FormGroupList FormGroupListOut4 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);
                    FormGroupListOut4._A = _A;
                    FormGroupListOut4.indiceCommonline = _A[5];
                    FormGroupListOut4.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut4.ShowDialog();

                    // Reading back repeats the tag and Enrolled test. On the "ucPsu1000", Enrolled
                    // 0 path the text box is left unchanged and showButtonGroupOut receives 0.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu1000")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                            GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                        }

                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                        {
                            txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                            GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                        }
                    }

                    else
                    {
                        txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;

                        GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg.OutputGroup;
                    }

                break;

                case 6:
                    // Identical to case 6 of ShowGroupIn except that it reads OutputGroup and
                    // opens the dialog in mode 1.
                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup;

                    _Main.pubCommnLine.cabinet = 0;
                    _Main.pubCommnLine.loopModulo = _A[9];
                    _Main.pubCommnLine.loopOnModulo = 0;
                    _Main.pubCommnLine.indice = _A[5];
                    _Main.pubCommnLine.tipo = 6;
                    _Main.pubCommnLine.protocollo = 0;
                    _Main.pubCommnLine.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].Type;

                    FormGroupList FormGroupListOut5 = new FormGroupList(ref _Ram_Globale, _DatiGlobali, GroupListOrigin, 1, _Main, Arbitraggio);
                    FormGroupListOut5._A = _A;
                    FormGroupListOut5.indiceCommonline = _A[5];
                    FormGroupListOut5.Location = new Point(txtOutputGroups.Left, txtOutputGroups.Top);
                    FormGroupListOut5.ShowDialog();

                    txtOutputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup;


                    GroupListOrigin = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[_A[9]].LinePrg[_A[5]].OutputGroup;

                    break;

            }

            // Receives 0 when _tipoCline has no case (for example 5).
            showButtonGroupOut(GroupListOrigin);
        }

        /// <summary>
        /// Looks up the owning module's Arbitraggio for _tipoCline 0 to 4 (the same lookup as the
        /// Arbitraggio() method) and opens the output group editor with it. For 6 or any other
        /// value it stays 0.
        /// </summary>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            var Arbitraggio = 0;

            switch (_tipoCline)
            {
                case 0:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 2:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
                case 4:
                    // Tag must be non-null here as well. Both branches read the same PSUModule
                    // field, so the tag does not change the result.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                        Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    else Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    break;
            }

            // The int is cast to byte; in C#'s default unchecked context only the low 8 bits are
            // kept, so 256 would become 0.
            ShowGroupOut((byte)Arbitraggio);
        }

        /// <summary>
        /// When ControllaLivelloUser returns true the number stays editable in the text box.
        /// Otherwise the text box and edit button are replaced by a view button whose icon depends
        /// on CaricaNumGruppi.
        /// </summary>
        public void showButtonGroupIN(int InputGroups)
        {
            // Called with level argument 0 and the current user's ID; CurrentUser must be
            // non-null.
            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                txtInputGroups.Text = Convert.ToString(InputGroups);
            }
            else
            {

                // Nothing in this file sets these two controls visible again, and the true branch
                // does not touch visibility.
                txtInputGroups.Visible = false;
                btnGroupIn.Visible = false;

                btnViewInG.Visible = true;
                // Icon choice from the returned value: 0 gives image 0, 1 gives image 1, and 2 or
                // more (for example 5) gives image 2. A negative value matches no branch and
                // leaves ImageIndex as it was.
                int gruppi_assegnati = CaricaNumGruppi(InputGroups);
                if (gruppi_assegnati == 0)
                    btnViewInG.ImageIndex = 0;
                else
                if (gruppi_assegnati == 1)
                    btnViewInG.ImageIndex = 1;
                else
                if (gruppi_assegnati > 0)
                    btnViewInG.ImageIndex = 2;
            }
        }

        /// <summary>
        /// Mirror of showButtonGroupIN for the output text box, edit button and view button, with
        /// the same permission test and icon mapping.
        /// </summary>
        public void showButtonGroupOut(int OutputGroup)
        {
            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                txtOutputGroups.Text = Convert.ToString(OutputGroup);
            }
            else
            {
                txtOutputGroups.Visible = false;
                btnGroupOut.Visible = false;

                btnViewOutG.Visible = true;
                // Same mapping as for input: 0 gives image 0, 1 gives image 1, above 1 gives image
                // 2, and a negative value leaves the icon unchanged.
                int gruppi_assegnati = CaricaNumGruppi(OutputGroup);
                if (gruppi_assegnati == 0)
                    btnViewOutG.ImageIndex = 0;
                else
                if (gruppi_assegnati == 1)
                    btnViewOutG.ImageIndex = 1;
                else
                if (gruppi_assegnati > 0)
                    btnViewOutG.ImageIndex = 2;
            }

        }

        /// <summary>
        /// Opens the action dialog for the "on" action, seeded with the id currently selected in
        /// cmbOnActionID. It then refills that combo and selects the index the dialog returns.
        /// </summary>
        private void btnActionID_Click(object sender, EventArgs e)
        {
            var ActionType = 0;
            // -1 is the value passed to the dialog when the selected value cannot be converted.
            var ActionIndex_ID = -1;
            var ActionIndex = 0;

            try
            {
                // Convert.ToInt32 on a null SelectedValue returns 0 without throwing. A
                // non-numeric string throws FormatException, and a value that is not IConvertible
                // throws InvalidCastException; either is swallowed, leaving -1.
                ActionIndex_ID = Convert.ToInt32(cmbOnActionID.SelectedValue);
            }
            catch (Exception)
            {
            }

            // Both are reset here, so ActionType is always 0 when handed to the dialog, and
            // ActionIndex only gets a real value from IndexAction.
            ActionType = 0;
            ActionIndex = 0;

            // When the module's value is 0, FormDialogAction opens and also receives
            // _Main.ModalitaIAS. Any nonzero value opens FormDialogActionIAS, which takes no mode
            // argument.
            if (Arbitraggio() == 0)
            {
                FormDialogAction fda = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, ActionType, ActionIndex_ID, _Main.ModalitaIAS);
                fda.ShowDialog();
                // IndexAction is read after the modal dialog has closed.
                ActionIndex = fda.IndexAction;
            } else
            {
                FormDialogActionIAS fda = new FormDialogActionIAS(ref _Ram_Globale, _A, _DatiGlobali, ActionType, ActionIndex_ID);
                fda.ShowDialog();
                ActionIndex = fda.IndexAction;
            }

            // The combo is refilled before the selection is set, so the selection is applied to
            // the refreshed item list. The index is set as a string.
            RiempiAzione(ref cmbOnActionID);
            cmbOnActionID.SelectedValue = Convert.ToString(ActionIndex);

            // When MultiProgram is 1 and NoLoad is true the combo is tinted with selected_color.
            if(MultiProgram == 1)
            {
                if (NoLoad == true)
                {
                    cmbOnActionID.BackColor = selected_color;
                }
            }
        }

        /// <summary>
        /// Returns the Arbitraggio of the module that owns the current line, for _tipoCline 0 to 4.
        /// Case 6 (BessPrg) and any other value return 0, which makes the action buttons open
        /// FormDialogAction.
        /// </summary>
        public byte Arbitraggio()
        {
            var Arbitraggio = 0;

            switch (_tipoCline)
            {
                case 0:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].Arbitraggio;
                    break;
                case 1:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Arbitraggio;
                    break;
                case 2:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Arbitraggio;
                    break;
                case 3:
                    Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Arbitraggio;
                    break;
                case 4:
                    // Panel tag must be non-null; both branches read the same field.
                    if (_Main.panelMainDock.Tag.ToString() == "ucPsu")
                        Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    else Arbitraggio = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Arbitraggio;
                    break;
            }

            // Unchecked cast to byte keeps only the low 8 bits of the int.
            return (byte)Arbitraggio;
        }

        /// <summary>
        /// Same as btnActionID_Click, but for the "off" action in cmbOffActionID. A failed
        /// conversion leaves -1, and a null selection gives 0.
        /// </summary>
        private void btnOffActionID_Click(object sender, EventArgs e)
        {
            int ActionType = 0;
            int ActionIndex_ID = -1;
            int ActionIndex = 0;

            try
            {
                ActionIndex_ID = Convert.ToInt32(cmbOffActionID.SelectedValue);
            }
            catch (Exception)
            {
            }

            ActionType = 0;
            ActionIndex = 0;

            // A zero module value opens FormDialogAction with ModalitaIAS; nonzero opens
            // FormDialogActionIAS.
            if (Arbitraggio() == 0)
            {
                FormDialogAction fda = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, ActionType, ActionIndex_ID, _Main.ModalitaIAS);
                fda.ShowDialog();
                ActionIndex = fda.IndexAction;
            }
            else
            {
                FormDialogActionIAS fda = new FormDialogActionIAS(ref _Ram_Globale, _A, _DatiGlobali, ActionType, ActionIndex_ID);
                fda.ShowDialog();
                ActionIndex = fda.IndexAction;
            }
            // Refill first, then select the returned index as a string.
            RiempiAzione(ref cmbOffActionID);

            cmbOffActionID.SelectedValue = Convert.ToString(ActionIndex);

            // Tinting follows the same MultiProgram and NoLoad test as the "on" button.
            if (MultiProgram == 1)
            {
                if (NoLoad == true)
                {
                    cmbOffActionID.BackColor = selected_color;
                }
            }
          
        }

        /// <summary>
        /// Enables the two verification time inputs and their labels to match the check box.
        /// CheckedChanged also fires when Checked is set from code, so the enabled state follows
        /// any such assignment.
        /// </summary>
        private void ckbUseVerify_CheckedChanged(object sender, EventArgs e)
        {
            nudVericationChekTime.Enabled = ckbUseVerify.Checked;
            nudVericationOffTime.Enabled = ckbUseVerify.Checked;
            lblVericationChekTime.Enabled = ckbUseVerify.Checked;
            lblVericationOffTime.Enabled = ckbUseVerify.Checked;
  
            // sender is cast to Control and tinted, which is the check box itself when the event
            // comes from it. A sender that is not a Control would throw InvalidCastException.
            if (MultiProgram == 1 && NoLoad)
            {
                var change = (Control)sender;
                change.BackColor = selected_color;
            }
        }
    }
}
