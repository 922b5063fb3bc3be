// 只在using中出现、没有类型的命名空间
namespace ZalneVik.BLL.DALFactory { }
namespace ZalneVik.DAL { }
namespace ValriNo.DAL { }
namespace ValriNo.BLL { }
namespace ValriNo.Models { }
