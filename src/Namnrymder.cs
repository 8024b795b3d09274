// Namnrymder som filerna importerar men som inte behöver några egna typer här.
namespace Cydemex.TalroZa.Server.DbShared { }
namespace Cydemex.TalroZa.Server.DbCore.Mssql { }
namespace Cydemex.TalroZa.Integration { }
namespace Cydemex.TalroZa.Tools.Attributes { }
