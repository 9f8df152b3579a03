/*
 * Creates objects of one type identified by TypeID; registered through IAssetManager.RegisterType.
 */
using System;

namespace Fusion
{
    public interface IType
    {
        Guid TypeID { get;}

        IObject CreateObject();
    }
}
