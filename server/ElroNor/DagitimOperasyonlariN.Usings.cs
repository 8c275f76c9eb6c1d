using ControllerLib.Base;
using EltevanRepositoryLibrary.Repositories;
using CydeMex;
using EltevanEntityLibrary;
using EltevanEntitiyLibrarySc;
using ProcedureLibNSc;
using System.Data.Entity;
using System.Data.Linq;

namespace ElroNor
{
    public partial class DagitimOperasyonlariN: BaseDbControllerWithUser
    { }
}
