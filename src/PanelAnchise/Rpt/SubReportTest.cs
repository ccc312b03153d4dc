/*
 * Defines three Crystal Reports report classes, each tied to an embedded .rpt resource, plus five
 * ICachedReport wrappers that build new report instances on request. The report classes hold no
 * fields of their own. Their Section and Parameter properties read from the base class's
 * ReportDefinition and DataDefinition by fixed position. Each wrapper reports fixed caching
 * settings through properties whose setters throw the assigned value away. Its CreateReport gives
 * the wrapper's own Site to the new report before returning it, and every call constructs a fresh
 * report object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise.Rpt
{
    /// <summary>
    /// Report class for ReportLamapdeManutenzione.rpt; every member below either returns a constant
    /// or reads through the base class's loaded definition, so there is no per-instance state to
    /// keep consistent.
    /// </summary>
    public class ReportLamapdeManutenzione : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty constructor: nothing to initialise here, since all state lives in the ReportClass
        /// base.
        /// </summary>
        public ReportLamapdeManutenzione()
        {
        }

        /// <summary>
        /// Short resource name; FullResourceName below is the same name with the PanelAnchise.Rpt
        /// namespace prefixed, so renaming the .rpt means editing both strings.
        /// </summary>
        public override string ResourceName
        {
            get { return "ReportLamapdeManutenzione.rpt"; }
            // The setter discards its value, so assigning ResourceName leaves the returned name
            // unchanged.
            set { }
        }

        public override bool NewGenerator
        {
            // Fixed at true; the empty setter below means callers cannot switch it off.
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-qualified form of ResourceName: "PanelAnchise.Rpt." followed by
            // "ReportLamapdeManutenzione.rpt".
            get { return "PanelAnchise.Rpt.ReportLamapdeManutenzione.rpt"; }
            set { }
        }

        /// <summary>
        /// Section1 to Section5 return Sections[0] through Sections[4] by position, so they follow
        /// the order of sections in the report definition; adding or reordering sections in the
        /// .rpt changes which section each property returns. The attributes hide these members from
        /// the property grid and from designer serialization.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return ReportDefinition.Sections[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return ReportDefinition.Sections[3]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return ReportDefinition.Sections[4]; } }

        /// <summary>
        /// Parameter_Par1 to Parameter_Par8 are ParameterFields[0] through [7], chosen by position
        /// and not by parameter name: Par1 is index 0, Par8 is index 7.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par1 { get { return DataDefinition.ParameterFields[0]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par2 { get { return DataDefinition.ParameterFields[1]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par3 { get { return DataDefinition.ParameterFields[2]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par4 { get { return DataDefinition.ParameterFields[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par5 { get { return DataDefinition.ParameterFields[4]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par6 { get { return DataDefinition.ParameterFields[5]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par7 { get { return DataDefinition.ParameterFields[6]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par8 { get { return DataDefinition.ParameterFields[7]; } }

        /// <summary>
        /// Ninth parameter field, index 8, directly after Par8; since it is also read by position,
        /// inserting a parameter ahead of it in the .rpt shifts what this property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_RptIntestazionerpt_Par0 { get { return DataDefinition.ParameterFields[8]; } }
    }

    /// <summary>
    /// Cache wrapper that hands out new ReportLamapdeManutenzione instances; ToolboxBitmap takes
    /// its icon from the report.bmp resource looked up next to
    /// CrystalDecisions.Shared.ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportLamapdeManutenzione : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        /// <summary>
        /// Empty constructor; the wrapper keeps no report instance between calls.
        /// </summary>
        public CachedReportLamapdeManutenzione()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always reports the report as cacheable, whatever a caller tries to set.
            get { return true; }
            // Assignment is ignored, so IsCacheable cannot be turned off at run time.
            set { }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false; database logon information is not reported as shared.
            get { return false; }
            // Setter discards its value, as with the other fixed flags.
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Uses the library's DEFAULT_TIMEOUT constant and not a value chosen per report.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            // Assigning CacheTimeOut has no effect; the getter keeps returning the default
            // constant.
            set { }
        }

        /// <summary>
        /// Builds a new report on each call; no instance is cached or reused inside this wrapper.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Copies this component's Site onto the new report so both sit in the same container;
            // if the wrapper was never sited, Site is null and the report gets null as well. The
            // cast makes the assignment go through Component.Site.
            ReportLamapdeManutenzione report = new ReportLamapdeManutenzione();
            ((Component)report).Site = Site;
            // Returned as the base ReportDocument type required by ICachedReport.
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Returns null for every request, so the request argument is never read and no custom
            // cache key is supplied.
            return null;
        }
    }

    /// <summary>
    /// Same layout as ReportLamapdeManutenzione, but bound to ReportLamapdeRevisione.rpt.
    /// </summary>
    public class ReportLamapdeRevisione : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// Empty constructor; all state is in the ReportClass base.
        /// </summary>
        public ReportLamapdeRevisione()
        {
        }

        public override string ResourceName
        {
            // Unqualified resource name; it must stay in step with FullResourceName below.
            get { return "ReportLamapdeRevisione.rpt"; }
            // Ignored setter: the name is fixed.
            set { }
        }

        public override bool NewGenerator
        {
            // Constant true, as in the other report classes.
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // ResourceName with the PanelAnchise.Rpt prefix added.
            get { return "PanelAnchise.Rpt.ReportLamapdeRevisione.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections[0] through Sections[4], read by position from this report's definition.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return ReportDefinition.Sections[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return ReportDefinition.Sections[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return ReportDefinition.Sections[4]; } }

        /// <summary>
        /// ParameterFields[0] through [7] map to Par1 to Par8, read by position.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par1 { get { return DataDefinition.ParameterFields[0]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par2 { get { return DataDefinition.ParameterFields[1]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par3 { get { return DataDefinition.ParameterFields[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par4 { get { return DataDefinition.ParameterFields[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par5 { get { return DataDefinition.ParameterFields[4]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par6 { get { return DataDefinition.ParameterFields[5]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par7 { get { return DataDefinition.ParameterFields[6]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par8 { get { return DataDefinition.ParameterFields[7]; } }

        /// <summary>
        /// Index 8, the ninth parameter field, read by position like the rest.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RptIntestazionerpt_Par0 { get { return DataDefinition.ParameterFields[8]; } }
    }

    /// <summary>
    /// Wrapper that creates ReportLamapdeRevisione instances with the same fixed cache settings as
    /// the other wrappers.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportLamapdeRevisione : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedReportLamapdeRevisione()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Constant true; the setter below is a no-op.
            get { return true; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // Constant false; assignments are dropped.
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Library default timeout; not configurable through this property.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Each call returns a newly constructed ReportLamapdeRevisione.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // Site is copied from the wrapper, or is null if the wrapper has none.
            ReportLamapdeRevisione report = new ReportLamapdeRevisione();
            ((Component)report).Site = Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // No custom key for any request.
            return null;
        }
    }

    /// <summary>
    /// Report class for ReportLamapdeVerificaGen.rpt, with the same five positional sections and
    /// nine positional parameters as the two classes above.
    /// </summary>
    public class ReportLamapdeVerificaGen : CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        /// <summary>
        /// No initialisation needed beyond the base constructor.
        /// </summary>
        public ReportLamapdeVerificaGen()
        {
        }

        public override string ResourceName
        {
            // Must name the same .rpt that FullResourceName qualifies.
            get { return "ReportLamapdeVerificaGen.rpt"; }
            // Setter has no effect.
            set { }
        }

        public override bool NewGenerator
        {
            // Fixed true.
            get { return true; }
            set { }
        }

        public override string FullResourceName
        {
            // Namespace-prefixed resource name.
            get { return "PanelAnchise.Rpt.ReportLamapdeVerificaGen.rpt"; }
            set { }
        }

        /// <summary>
        /// Sections[0] through Sections[4] by position.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 { get { return ReportDefinition.Sections[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 { get { return ReportDefinition.Sections[1]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 { get { return ReportDefinition.Sections[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 { get { return ReportDefinition.Sections[3]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 { get { return ReportDefinition.Sections[4]; } }

        /// <summary>
        /// ParameterFields[0] through [7]; Par1 is index 0.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par1 { get { return DataDefinition.ParameterFields[0]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par2 { get { return DataDefinition.ParameterFields[1]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par3 { get { return DataDefinition.ParameterFields[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par4 { get { return DataDefinition.ParameterFields[3]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par5 { get { return DataDefinition.ParameterFields[4]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par6 { get { return DataDefinition.ParameterFields[5]; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par7 { get { return DataDefinition.ParameterFields[6]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Par8 { get { return DataDefinition.ParameterFields[7]; } }

        /// <summary>
        /// ParameterFields[8], the field after Par8.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_RptIntestazionerpt_Par0 { get { return DataDefinition.ParameterFields[8]; } }
    }

    /// <summary>
    /// Wrapper returning new ReportLamapdeVerificaGen instances.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportLamapdeVerificaGen : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedReportLamapdeVerificaGen()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always true; the setter ignores input.
            get { return true; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false; the setter ignores input.
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Library default timeout constant.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// A fresh report per call; nothing is held between calls.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            // The wrapper's Site is handed on to the new report.
            ReportLamapdeVerificaGen report = new ReportLamapdeVerificaGen();
            ((Component)report).Site = Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Null for every request.
            return null;
        }
    }

    /// <summary>
    /// Same pattern as the wrappers above, but CreateReport builds a ReportLISTACONTROLLOINIZIALE.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportLISTACONTROLLOINIZIALE : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedReportLISTACONTROLLOINIZIALE()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Fixed true.
            get { return true; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Fixed false.
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Library default timeout.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// A new ReportLISTACONTROLLOINIZIALE on each call, with this wrapper's Site copied onto
        /// it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            ReportLISTACONTROLLOINIZIALE report = new ReportLISTACONTROLLOINIZIALE();
            ((Component)report).Site = Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // No custom key.
            return null;
        }
    }

    /// <summary>
    /// Same pattern again; CreateReport builds a ReportLISTACONTROLLOINIZIALE_B.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportLISTACONTROLLOINIZIALE_B : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedReportLISTACONTROLLOINIZIALE_B()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Fixed true; setter ignored.
            get { return true; }
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            // Fixed false; setter ignored.
            get { return false; }
            set { }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Library default timeout; setter ignored.
            get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// A new ReportLISTACONTROLLOINIZIALE_B on each call, with this wrapper's Site copied onto
        /// it.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            ReportLISTACONTROLLOINIZIALE_B report = new ReportLISTACONTROLLOINIZIALE_B();
            ((Component)report).Site = Site;
            return report;
        }

        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Null for every request, as in the other four wrappers.
            return null;
        }
    }
}
