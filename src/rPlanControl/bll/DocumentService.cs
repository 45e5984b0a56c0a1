using Microsoft.Extensions.Configuration;

namespace rPlanControl.bll
{
    public class DocumentService
    {
        private readonly IConfiguration _configuration;

        public DocumentService(IConfiguration configuration)
        {
            _configuration = configuration;
        }
    }
}
