// Namespaces that the files import with `using` but whose types are not part of this build
// (declared here so that those `using` lines stand as written).
namespace Cash.Core.Database { }
namespace Cash.Core.Repositories { }
namespace Cash.Entity.Server { }
namespace Cash.Support.Log { }
namespace Cash.Support.Extension { }
