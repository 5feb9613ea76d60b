// Namespaces that files of this part name in using lines but that hold no types.
namespace Calrinix.Utils.Integration { }
namespace Calrinix.Utils.EventArguments { }
namespace Calrinix.Data.DbInformation { }
namespace Calrinix.Data.Integration { }
namespace Calrinix.Forms.Components { }
namespace Calrinix.Configuration { }
namespace Calrinix.Structures { }
namespace Calrinix.Helpers { }
namespace Calrinix.Objects { }
namespace Calrinix.SageErrorLogging { }
namespace Calrinix.Configuration.Settings { }
namespace Calrinix.Utils.ProductUpdate.Data { }
namespace Calrinix.Utils.ComboBoxDefaults { }
namespace WebServiceUpdate { }
namespace Calrinix.Utils.Logging { }
