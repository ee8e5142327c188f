/*
 * Gathers the connection's groups into one root object. Each group is created by its property
 * initializer, so a new model has every group non-null with its defaults until a caller replaces
 * it.
 */
namespace ShearConnectionsManager.Models
{
    public class ShearConnectionsModel
    {
        //Settings
        public Geometry Geometry { get; set; } = new Geometry();
        public Materials Materials { get; set; } = new Materials();
        public Loads Loads { get; set; } = new Loads();
        public Properties Properties { get; set; } = new Properties();
        public GlobalVariables GlobalVariables { get; set; } = new GlobalVariables();
        public GraphImages GraphImages { get; set; } = new GraphImages();
        public CriteriaVariables CriteriaVariables { get; set; } = new CriteriaVariables();
        public CombinationsVariables CombinationsVariables { get; set; } = new CombinationsVariables();
        public SeismicVariables SeismicVariables { get; set; } = new SeismicVariables();
        public UnitsVariables UnitsVariables { get; set; } = new UnitsVariables();
        public Calculations Calculations { get; set; } = new Calculations();
    }
}
