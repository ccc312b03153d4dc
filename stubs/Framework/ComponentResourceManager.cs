// Stand-in for System.ComponentModel.ComponentResourceManager under Mono: the forms' .resx art is missing and
// Mono can't write an ImageListStreamer, so every resource a designer asks for is a blank placeholder:
// an image list gets as many blank images as its designer names, an image a blank bitmap, anything else null.
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace System.ComponentModel
{
    public class ComponentResourceManager
    {
        // Images each designer's image list holds (its highest SetKeyName index + 1).
        static readonly Dictionary<string, int> ImageCounts = new Dictionary<string, int>
        {
            { "FormAddIP.imgListState", 5 },
            { "FormAddObject.imgCabinet", 8 },
            { "FormAddObject.imgLST_Apollo_H", 6 },
            { "FormAddObject.imgLST_Inim_H", 18 },
            { "FormAddObject.imgSchede", 22 },
            { "FormAddObject.imgUltra", 4 },
            { "FormConfrontoLoop.imageList2", 6 },
            { "FormConfrontoLoop.imgLST_Inim_H", 19 },
            { "FormDialogActionIAS.imageList2", 2 },
            { "FormEquationList.imageList1", 2 },
            { "FormEquationList.imgLST_Talmenex_H", 27 },
            { "FormIntermittenze.imageList1", 4 },
            { "FormMain.imgButton", 25 },
            { "FormMappe.imageListConnect", 7 },
            { "FormMappe.imgLST_Apollo", 15 },
            { "FormMappe.imgLST_Inim", 17 },
            { "FormOntruimingAlarm.imgButton", 2 },
            { "FormPhisical.imageList1", 2 },
            { "FormReaddressFromApp.imageList2", 7 },
            { "FormReaddressFromApp.imagelistApp", 12 },
            { "FormReaddressFromApp.imgLST_Inim_H", 19 },
            { "FormReaddressFromApp.imgProcedure", 18 },
            { "FormSetting.clusterStatus", 2 },
            { "FormSetting.imageList1", 2 },
            { "FormTerminalSignal.imageList1", 4 },
            { "FormTerminalSignal.imgButton", 3 },
            { "frLanMapProperty.imgLST_HRES", 196 },
            { "frmProfiliOnvif.imageList2", 4 },
            { "frmPropertyObject.imgButton", 10 },
            { "ucAction.imageList1", 5 },
            { "ucAction.imgButton", 8 },
            { "ucActionIAS.imageList1", 5 },
            { "ucActionIAS.imageList2", 2 },
            { "ucActionIAS.imgButton", 4 },
            { "ucAssegnaUscite.imgLST_Talmenex_H", 20 },
            { "ucAssegnaZone.buttonImgList", 3 },
            { "ucAssegnaZone.imgLST_Talmenex_H", 50 },
            { "ucBacnet.imageList1", 2 },
            { "ucBess.imageList1", 1 },
            { "ucBess.imgSchede", 2 },
            { "ucCloud.imageList1", 3 },
            { "ucCluster.imgNodi32", 8 },
            { "ucCode.imageListCode", 4 },
            { "ucCodeIAS.imageListCode", 4 },
            { "ucCommonLinePrg.imageList1", 4 },
            { "ucConfOnvif.imageList1", 4 },
            { "ucDialer.imageList1", 8 },
            { "ucDialer4G.imageList1", 8 },
            { "ucDialerCompact.imageList1", 8 },
            { "ucEquation.imageList1", 3 },
            { "ucEquation.imageList2", 4 },
            { "ucEquation.imgButton", 10 },
            { "ucEquationIAS.imageList1", 3 },
            { "ucEquationIAS.imageList2", 4 },
            { "ucEquationIAS.imgButton", 8 },
            { "ucEstinzione.imageList2", 3 },
            { "ucEstinzioneCompact.imageList2", 3 },
            { "ucEstinzioneMicro.imageList2", 3 },
            { "ucEstinzioneMicro.imgButton", 3 },
            { "ucEvac.imageList1", 4 },
            { "ucEvac.imageList2", 4 },
            { "ucExpModule.imgSchede", 7 },
            { "ucFestivita.imageList1", 4 },
            { "ucFiltroEventi.imgButton", 2 },
            { "ucGruppi.imageListEvac", 1 },
            { "ucGruppi.imgLST_Inim_H", 28 },
            { "ucGruppi.listImageList", 4 },
            { "ucGruppiIAS.imgLST_Talmenex_H", 26 },
            { "ucGruppiIAS.listImageList", 4 },
            { "ucIASAudioSector.imageList1", 4 },
            { "ucIASAudioSector.imgButton", 2 },
            { "ucIASAudioSector.imgButtons", 4 },
            { "ucIASPager.imageList1", 5 },
            { "ucIASPager.imgButton", 4 },
            { "ucIAS_generic.buttonImgList", 4 },
            { "ucIAS_generic.imageList1", 8 },
            { "ucIFAMAMP.buttonImgList", 4 },
            { "ucIFAMAMP.imageList1", 8 },
            { "ucIFAMAMP.imgMoresetti", 2 },
            { "ucIFAMAMP.imgThermo", 4 },
            { "ucIFAMEVAC.buttonImgList", 4 },
            { "ucIFAMEVAC.imageList1", 3 },
            { "ucIFAMEVAC.imgButton", 2 },
            { "ucIFAMFFT.buttonImgList", 4 },
            { "ucIFAMFFT.imageList1", 8 },
            { "ucIFAMIDANET.buttonImgList", 4 },
            { "ucIFAMIDANET.imageList1", 8 },
            { "ucImg.myImageList", 2 },
            { "ucImpianto.imgCluster", 4 },
            { "ucImpianto.imgNodi32", 16 },
            { "ucImpianto.imgNodi48", 16 },
            { "ucImpianto.imgNodi64", 16 },
            { "ucLanCcom.imageList1", 4 },
            { "ucLoggerIAS.imgButton", 2 },
            { "ucLoop.NoImg", 1 },
            { "ucLoop.imgLST_Inim_H", 24 },
            { "ucLoop.imgLST_Inim_H_Remote", 17 },
            { "ucLoop.imgLoopOrder", 8 },
            { "ucLoopMap.imageListConnect", 7 },
            { "ucLoopMap.imageListNoInim", 6 },
            { "ucLoopMap.imgLST_Inim_H", 24 },
            { "ucLoopMap.imgLST_Inim_H_Remote", 17 },
            { "ucMatrixEv.imageList1", 3 },
            { "ucMicroZone.imageList1", 7 },
            { "ucMixer.ImgStati", 3 },
            { "ucMixer.imgButton", 2 },
            { "ucMixer.startImageList", 2 },
            { "ucMixerAmp.ImgStati", 6 },
            { "ucMixerAudioSource.ImgStati", 3 },
            { "ucModuleFilter.imgDevice", 16 },
            { "ucModuleFilter.imgModule", 13 },
            { "ucModuleFilter.imgType", 8 },
            { "ucModuleFilterIAS.imgDevice", 14 },
            { "ucModuleFilterIAS.imgModule", 12 },
            { "ucModuleFilterIAS.imgType", 6 },
            { "ucModuleLoop.imgSchede", 7 },
            { "ucNac.imageList1", 1 },
            { "ucNac.imgSchede", 1 },
            { "ucPagers.imgButton", 2 },
            { "ucPanel.imgBoard", 15 },
            { "ucPanel.imgCase", 8 },
            { "ucPanelNetworkPrg.imgCabinet", 6 },
            { "ucPanelUltra.imgBoard", 15 },
            { "ucPanelUltra.imgCase", 9 },
            { "ucPsuCompact.imageList1", 1 },
            { "ucPsuCompact.imgSchede", 1 },
            { "ucRealTime.buttonImgList", 14 },
            { "ucRealTime.imageList1", 3 },
            { "ucRele.imageList1", 1 },
            { "ucRele.imgSchede", 2 },
            { "ucReport.imageList1", 2 },
            { "ucReportDiag.imageList1", 2 },
            { "ucReportLamp.imageList1", 2 },
            { "ucSnap.imageList1", 4 },
            { "ucTimer.imagePeriodics", 4 },
            { "ucTimer.imageZone", 4 },
            { "ucTrigger.imageList1", 6 },
            { "ucUsers.ilUserType", 5 },
            { "ucUsers.imageList", 3 },
            { "ucUsers.imageListGrid", 2 },
            { "ucWizardGruppi.buttonImgList", 3 },
            { "ucWizardGruppi.imgLST_Talmenex_H", 54 },
            { "ucWizardGruppiIAS.buttonImgList", 3 },
            { "ucWizardGruppiIAS.imgLST_Talmenex_H", 50 },
            { "ucZoneAudio.imgButton", 3 },
        };

        readonly string typeName;

        public ComponentResourceManager(Type t) { typeName = t.Name; }

        public object GetObject(string name)
        {
            if (name.EndsWith(".ImageStream"))
            {
                int count;
                ImageCounts.TryGetValue(typeName + "." + name.Substring(0, name.Length - 12), out count);
                return BlankImageList(count);
            }
            if (name.EndsWith("Image")) return new Bitmap(16, 16);
            return null;
        }

        // Mono's ImageListStreamer keeps its images in private fields that ImageList.ImageStream reads back.
        static ImageListStreamer BlankImageList(int count)
        {
            var streamer = (ImageListStreamer)FormatterServices.GetUninitializedObject(typeof(ImageListStreamer));
            var images = new Image[count];
            for (int i = 0; i < count; i++) images[i] = new Bitmap(16, 16);
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(ImageListStreamer).GetField("images", flags).SetValue(streamer, images);
            typeof(ImageListStreamer).GetField("image_size", flags).SetValue(streamer, new Size(16, 16));
            return streamer;
        }
    }
}
