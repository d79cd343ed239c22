// Stand-in for ThinkGeo Map Suite, which no registry serves: only what Default.aspx.cs calls.
using System.Collections.Generic;
using System.Data.Odbc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ThinkGeo.MapSuite.Core
{
    public enum GeographyUnit { DecimalDegree }
    public enum LabelDuplicateRule { UnrestrictedDuplicateLabels }
    public enum ApplyUntilZoomLevel { Level20 }
    /// <summary>
    /// FromHtml ignores its argument and returns a blank color, whereas the library's
    /// GeoColor.FromHtml parses the HTML color string.
    /// </summary>
    public class GeoColor { public static GeoColor FromHtml(string html) { return new GeoColor(); } }
    public class GeoSolidBrush { public GeoColor Color; public GeoSolidBrush(GeoColor color = null) { Color = color; } }
    public class GeoFont { public GeoFont(string name, float size) { } }
    public class AreaStyle { public GeoSolidBrush FillSolidBrush = new GeoSolidBrush(); }
    public class ZoomLevelSet { public ZoomLevel ZoomLevel01 = new ZoomLevel(); }

    public class TextStyle
    {
        public LabelDuplicateRule DuplicateRule;
        public bool ForceHorizontalLabelForLine;
        public TextStyle(string columnName, GeoFont font, GeoSolidBrush brush) { }
    }

    public class ZoomLevel
    {
        public TextStyle DefaultTextStyle;
        public AreaStyle DefaultAreaStyle = new AreaStyle();
        public ApplyUntilZoomLevel ApplyUntilZoomLevel;
    }

    public class RectangleShape { public string Box; public override string ToString() { return Box; } }

    public class MsSql2008FeatureLayer
    {
        public int Srid;
        public ZoomLevelSet ZoomLevelSet = new ZoomLevelSet();
        private OdbcCommand command;

        public MsSql2008FeatureLayer(string connectionString, string tableName, string featureIdColumn)
        {
            // Unlike the library's SQL Server layer, this runs a PostGIS ST_Extent query over
            // ODBC, and featureIdColumn is ignored.
            command = new OdbcCommand("SELECT ST_Extent(geom)::text FROM \"" + tableName + "\"", new OdbcConnection(connectionString));
        }

        public void Open() { command.Connection.Open(); }
        public void Close() { command.Connection.Close(); }
        /// <summary>
        /// The box holds only the query's text result, with no parsed coordinates.
        /// </summary>
        public RectangleShape GetBoundingBox() { return new RectangleShape { Box = (string)command.ExecuteScalar() }; }
    }
}

namespace ThinkGeo.MapSuite.WebEdition
{
    using ThinkGeo.MapSuite.Core;

    public class BackgroundLayer { public GeoSolidBrush BackgroundBrush; }
    public class AnimationPanMapTool { public bool Enabled; }
    public class MapTools { public AnimationPanMapTool AnimationPanMapTool = new AnimationPanMapTool(); }

    public class LayerOverlay
    {
        public string Name;
        public Dictionary<string, MsSql2008FeatureLayer> Layers = new Dictionary<string, MsSql2008FeatureLayer>();
        public LayerOverlay(string name) { Name = name; }
    }

    public class Map : WebControl
    {
        public GeographyUnit MapUnit;
        public BackgroundLayer MapBackground = new BackgroundLayer();
        public MapTools MapTools = new MapTools();
        public RectangleShape CurrentExtent;
        public List<LayerOverlay> CustomOverlays = new List<LayerOverlay>();

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // Writes plain text rather than rendering a map.
            writer.Write(MapUnit + " " + CurrentExtent);
            foreach (LayerOverlay overlay in CustomOverlays)
            {
                writer.Write(" " + overlay.Name + ": " + string.Join(", ", overlay.Layers.Keys));
            }
        }
    }
}
