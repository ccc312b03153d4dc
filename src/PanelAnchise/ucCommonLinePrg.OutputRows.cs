namespace PanelAnchise
{
    partial class ucCommonLinePrg
    {
        public void commonline_Outputs()
        {
            // marged
            // - Label
            bool marged_AimVisible_Label = true;
            marged_Label = marged_AimVisible_Label;
            pnlLabel.Visible = marged_Label;
            // - InputTitle
            bool marged_AimVisible_InputTitle = false;
            marged_InputTitle = marged_AimVisible_InputTitle;
            pnlInputTitle.Visible = marged_InputTitle;
            // - FilterTitle
            bool marged_AimVisible_FilterTitle = false;
            marged_FilterTitle = marged_AimVisible_FilterTitle;
            pnlFilterTitle.Visible = marged_FilterTitle;
            // - SensTitle
            bool marged_AimVisible_SensTitle = false;
            marged_SensTitle = marged_AimVisible_SensTitle;
            pnlSensTitle.Visible = marged_SensTitle;
            // - Sens
            bool marged_AimVisible_Sens = false;
            marged_Sens = marged_AimVisible_Sens;
            pnlSens.Visible = marged_Sens;
            pnlFollow.Visible = marged_Sens;
            // - Sens2
            bool marged_AimVisible_Sens2 = false;
            marged_Sens2 = marged_AimVisible_Sens2;
            pnlSens2.Visible = marged_Sens2;
            // - SuperTitle
            bool marged_AimVisible_SuperTitle = false;
            marged_SuperTitle = marged_AimVisible_SuperTitle;
            pnlOptTitle.Visible = marged_SuperTitle;
            // - Type
            bool marged_AimVisible_Type = false;
            marged_Type = marged_AimVisible_Type;
            pnlType.Visible = marged_Type;
            // - Mode
            bool marged_AimVisible_Mode = false;
            marged_Mode = marged_AimVisible_Mode;
            pnlMode.Visible = marged_Mode;
            // - Zona
            bool marged_AimVisible_Zona = false;
            marged_Zona = marged_AimVisible_Zona;
            pnlZona.Visible = marged_Zona;
            // - InputGroups
            bool marged_AimVisible_InputGroups = false;
            marged_InputGroups = marged_AimVisible_InputGroups;
            pnlInputGroups.Visible = marged_InputGroups;

            bool marged_AimVisible_OutputGroups = true;
            marged_OutputGroups = marged_AimVisible_OutputGroups; /*groupo uscita comandabile*/
            pnlOutputGroups.Visible = marged_OutputGroups;
            // - OnActionID
            bool marged_AimVisible_OnActionID = false;
            marged_OnActionID = marged_AimVisible_OnActionID;
            pnlOnActionID.Visible = marged_OnActionID;
            // - OffActionID
            bool marged_AimVisible_OffActionID = false;
            marged_OffActionID = marged_AimVisible_OffActionID;
            pnlOffActionID.Visible = marged_OffActionID;
            // - Signal for standby
            bool marged_AimVisible_SigForStdby = true;
            marged_SigForStdby = marged_AimVisible_SigForStdby;
            pnlSigForStdby.Visible = marged_SigForStdby;
            // - Singal for EW
            bool marged_AimVisible_SigForEW = true;
            marged_SigForEW = marged_AimVisible_SigForEW;
            pnlSigForEW.Visible = marged_SigForEW;
            // - Signal for prealarm
            bool marged_AimVisible_SigForPreal = true;
            marged_SigForPreal = marged_AimVisible_SigForPreal;
            pnlSigForPreal.Visible = marged_SigForPreal;
            // - Signal for all status
            bool marged_AimVisible_SigForAll = true;
            marged_SigForAll = marged_AimVisible_SigForAll;
            pnlSigForAll.Visible = marged_SigForAll;
            // - Output Type
            bool marged_AimVisible_OutputType = true; /*tipo uscita NPN o impulsiv*/
            marged_OutputType = marged_AimVisible_OutputType;
            pnlOutputType.Visible = marged_OutputType;
            // - Preactive Mode
            bool marged_AimVisible_PreactiveMode = false;
            marged_PreactiveMode = marged_AimVisible_PreactiveMode;
            pnlPreactiveMode.Visible = marged_PreactiveMode;
            // - Disable Mode
            bool marged_AimVisible_OutDisableMode = false;
            marged_OutDisableMode = marged_AimVisible_OutDisableMode;
            pnlOutDisableMode.Visible = marged_OutDisableMode;
            // - Unlatching
            bool marged_AimVisible_Unlatching = false;
            marged_Unlatching = marged_AimVisible_Unlatching;
            pnlUnlatching.Visible = marged_Unlatching;
            // - EvaluateAlert
            bool marged_AimVisible_EvaluateAlert = false;
            marged_EvaluateAlert = marged_AimVisible_EvaluateAlert;
            pnlEvaluateAlert.Visible = marged_EvaluateAlert;

            bool marged_AimVisible_MoreInfo = false;
            marged_MoreInfo = marged_AimVisible_MoreInfo;
            pnlMoreInfo.Visible = marged_MoreInfo;

            bool marged_AimVisible_Tacitabile = true; /*tacitabile*/
            marged_Tacitabile = marged_AimVisible_Tacitabile;
            pnlTacitabile.Visible = marged_Tacitabile;

            bool marged_AimVisible_LogOutActivation = false;
            marged_LogOutActivation = marged_AimVisible_LogOutActivation;
            pnlLogOutActivation.Visible = marged_LogOutActivation;

            bool marged_AimVisible_NoSupervision = false;
            marged_NoSupervision = marged_AimVisible_NoSupervision;
            pnlNoSupervision.Visible = marged_NoSupervision;

            bool marged_AimVisible_OutIgnoreReset = false;/*ignora reset*/
            marged_OutIgnoreReset = marged_AimVisible_OutIgnoreReset;
            pnlOutIgnoreReset.Visible = marged_OutIgnoreReset;

            bool marged_AimVisible_Inverted = false;/*contatto pulito*/
            marged_Inverted = marged_AimVisible_Inverted;
            pnlInverted.Visible = marged_Inverted;

            bool marged_AimVisible_OutNoSupervision = false;
            marged_OutNoSupervision = marged_AimVisible_OutNoSupervision;
            pnlOutNoSupervision.Visible = marged_OutNoSupervision;

            bool marged_AimVisible_OutputLatched = false; /*uscita memorizzata*/
            marged_OutputLatched = marged_AimVisible_OutputLatched;
            pnlOutputLatched.Visible = marged_OutputLatched;


            bool marged_AimVisible_EWSensitivity = false; /*Sensibilità*/
            marged_EWSensitivity = marged_AimVisible_EWSensitivity;
            pnlEWSensitivity.Visible = marged_EWSensitivity;


            bool marged_AimVisible_EW2Sensitivity = false; /*Sensibilità*/
            marged_EW2Sensitivity = marged_AimVisible_EW2Sensitivity;
            pnlEW2Sensitivity.Visible = marged_EW2Sensitivity;


            bool marged_AimVisible_Endurance = false; /*Durata accensione*/
            marged_Endurance = marged_AimVisible_Endurance;
            pnlEndurance.Visible = marged_Endurance;

            bool marged_AimVisible_Delay = false; /*ritardo*/
            marged_Delay = marged_AimVisible_Delay;
            pnlDelay.Visible = marged_Delay;

            bool marged_AimVisible_FilterTime = false; /*Filtro discriminazione*/
            marged_FilterTime = marged_AimVisible_FilterTime;

            bool marge_AimVisible_AudioZone = false;
            marge_AudioZone = marge_AimVisible_AudioZone;
            pnlAudioZone.Visible = marge_AudioZone;

            bool marged_AimVisible_TitleSounder = false; /*Titolo config sounder*/
            marged_TitleSounder = marged_AimVisible_TitleSounder;
            pnlSounderTitle.Visible = marged_TitleSounder;

            bool marged_AimVisible_SounderPlus = false; /*settaggi sounder plus*/
            marged_SounderPlus = marged_AimVisible_SounderPlus;
            pnlSounderPlus.Visible = marged_SounderPlus;

           
            bool marged_AimVisible_OutadvTitle = false; /*Titolo config uscita adv*/
            marged_OutadvTitle = marged_AimVisible_OutadvTitle;
            pnlOutadvTitle.Visible = marged_OutadvTitle;

            
            bool marged_AimVisible_RepeatitionOutput = false; /*variabile out ripetizione*/
            marged_RepeatitionOutput = marged_AimVisible_RepeatitionOutput;
            pnlRepeatitionOutput.Visible = marged_RepeatitionOutput;

            bool marged_AimVisible_OutTitle = true; /*titolo delle impostazioni uscite*/
            marged_OutTitle = marged_AimVisible_OutTitle;
            pnlOutTitle.Visible = marged_OutTitle;

            bool marged_AimVisible_itterSettingsLoop1 = false; /*separatore dei parametri uscite*/
            marged_itterSettingsLoop1 = marged_AimVisible_itterSettingsLoop1;
            splitterSettingsLoop1.Visible = marged_itterSettingsLoop1;

            bool marged_AimVisible_LedBlink = false; /*Visibilità di stato led lampeggiante*/
            marged_LedBlink = marged_AimVisible_LedBlink;
            pnlLedBlink.Visible = marged_LedBlink;

            bool marged_AimVisible_SplitterADV = false; /*Visibilità de parametri avanzati di uscita*/
            marged_SplitterADV = marged_AimVisible_SplitterADV;
            pnlSplitterADV.Visible = marged_SplitterADV;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
