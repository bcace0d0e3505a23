using Console_Assistant.PortalSpeedDialService;
using FrontResources;
using Console_Assistant;

namespace Console_Assistant.Controllers
{
    public class getService
    {


        public string getSpeedDial(string phone)
        {
            var result = "";
           
            // A new client per call, pointed at the portal by the PortalSpeedDialUrl setting.
            PortalSpeedDialBinding objService = new PortalSpeedDialBinding();
            objService.Url = System.Configuration.ConfigurationManager.AppSettings["PortalSpeedDialUrl"];
            
           
            
          // The "1" picks the first speed-dial slot; a null record from the service leaves
          // the result empty.
          var record = objService.getSpeedDialRecordByID(phone,"1");
          if (record != null) result = record.phoneNumber;
            return result;
            
        }    
    }

}
