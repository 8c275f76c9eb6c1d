using ControllerLib.Base;
using ControllerLib.Modules;
using ProcedureLibN;
using EltevanRepositoryLibrary.Repositories;
using CydeMex;
using EltevanEntityLibrary;
using System.Data.Entity.Core.Objects;
using EltevanEntitiyLibrarySc;
using EltevanEntityLibrary.Entities;
using ProcedureLibNSc;
using System.Data.Entity;
using System.Data.Linq;
using CydeMex3;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN: BaseDbControllerWithUser
    { }
}
