namespace Model.Enum { internal class NamespaceHolder { } }
namespace Model.Structs { internal class NamespaceHolder { } }
namespace Model.Entity.step { internal class NamespaceHolder { } }
