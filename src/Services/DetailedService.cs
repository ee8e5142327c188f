/*
 * Declares a partial service class whose parameterless constructor performs no initialization.
 */
namespace ShearConnectionsManager.Services
{
    public partial class DetailedService
    {
        public DetailedService()
        {

        }
    }
}
