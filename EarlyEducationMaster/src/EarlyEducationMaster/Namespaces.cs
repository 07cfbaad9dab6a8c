// Namespaces that the first commit names only in using lines.
namespace EarlyEducationMaster.Compoment { }
namespace EarlyEducationMaster.Com.Manage.SettingsFrom { }
namespace EarlyEducationMaster.Com.Manage.PubilcBinder { }
namespace EarlyEducationMaster.Com.Manage.Organization { }
