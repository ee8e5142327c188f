
/*
 * Gives CalculationsService a public parameterless constructor whose body does nothing.
 */
namespace ShearConnectionsManager.Services
{
    public partial class CalculationsService
    {
        public CalculationsService()
        {
        }
    }
}
