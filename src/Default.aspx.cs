/*
 * On the first request only, the page sets up the map in decimal degrees with a flat background
 * and animated panning. It then adds one SQL Server table as a labeled, filled feature layer and
 * sets the map's extent to that table's bounding box.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ThinkGeo.MapSuite.Core;
using ThinkGeo.MapSuite.WebEdition;
using System.Configuration;


namespace showpolygon
{
    public partial class _Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.ScriptManager Map1_Script;
        protected Map mapMain;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip this setup, so the layer's overlay is not added to the map a second
            // time.
            if (!Page.IsPostBack)
            {
                mapMain.MapUnit = GeographyUnit.DecimalDegree;
                mapMain.MapBackground.BackgroundBrush = new GeoSolidBrush(GeoColor.FromHtml("#F3F3EB"));

                mapMain.MapTools.AnimationPanMapTool.Enabled = true;

                AddLayerFromSQL("GiaoThong");
            }
        }

        public void AddLayerFromSQL(string tableName)
        {

            string connectionString = ConfigurationManager.ConnectionStrings["WebGISConnectionString"].ConnectionString;
            MsSql2008FeatureLayer msSql2008FeatureLayer = new MsSql2008FeatureLayer(connectionString, tableName, "ID");
            // SRID 4326 is WGS 84 longitude and latitude, which fits the decimal-degree map unit
            // set in Page_Load.
            msSql2008FeatureLayer.Srid = 4326;
            // The layer must be open for GetBoundingBox below to query the table, and it is closed
            // once the extent has been read.
            msSql2008FeatureLayer.Open();

            TextStyle textStyle = new TextStyle("Text", new GeoFont("Arial", 11), new GeoSolidBrush(GeoColor.FromHtml("#191917")));
            textStyle.DuplicateRule = LabelDuplicateRule.UnrestrictedDuplicateLabels;
            textStyle.ForceHorizontalLabelForLine = true;
            msSql2008FeatureLayer.ZoomLevelSet.ZoomLevel01.DefaultTextStyle = textStyle;

            msSql2008FeatureLayer.ZoomLevelSet.ZoomLevel01.DefaultAreaStyle.FillSolidBrush.Color = GeoColor.FromHtml("#F7BE21");
            // Only ZoomLevel01 is styled, and extending it to Level20 makes its text and fill
            // apply at every zoom level up to 20.
            msSql2008FeatureLayer.ZoomLevelSet.ZoomLevel01.ApplyUntilZoomLevel = ApplyUntilZoomLevel.Level20;

            mapMain.CurrentExtent = msSql2008FeatureLayer.GetBoundingBox();
            msSql2008FeatureLayer.Close();
            LayerOverlay polygonSQLayerOverlay = new LayerOverlay("VNLayer");
            polygonSQLayerOverlay.Layers.Add(tableName, msSql2008FeatureLayer);
            mapMain.CustomOverlays.Add(polygonSQLayerOverlay);
        }
    }
}
