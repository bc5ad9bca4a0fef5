// Stand-in for the analytics server behind ProductManagementSDK: each event is written to standard
// output as "Name: parameter".
using System;

namespace ProductManagementSDK {
    public enum PMSEventName {
        UIOpenFarmManager,
        UIClosedFarmManager,
        UIOpenCollectionManager,
        UIClosedCollectionManager,
        UIOpenShippingManager,
        UIClosedShippingManager
    }

    public class PMSServerController {
        private static readonly PMSServerController sharedInstance = new();

        public static PMSServerController SharedInstance() => sharedInstance;

        public void SendEvent(PMSEventName eventName, string parameter) => Console.WriteLine(eventName + ": " + parameter);
    }
}
