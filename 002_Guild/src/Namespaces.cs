// Namespaces that files of this part name in using lines and use nothing of.
namespace gui
{
}

namespace Global
{
}

namespace Local
{
}

namespace Event
{
}

namespace Punch.OptionalType
{
}

namespace PelnoTra.GwUtility.Common
{
}

namespace JsonFx.Json
{
}

namespace Daily
{
}

namespace PelnoTra.VFX
{
}

namespace Module.Log
{
}

namespace ProtoObject
{
}

namespace Protocol
{
}

namespace UIWidgets
{
}

namespace GALVOTIX_Engine
{
}

namespace UI.PetSkin
{
}

namespace UI.RoleSkin
{
}

namespace Property
{
}

namespace Common.BaseParam
{
}

namespace Foundation
{
}

namespace cmenu
{
}

namespace UIPlatform
{
}

namespace RelationSystem
{
}

namespace Redpoint
{
}

namespace PlayerInfo
{
}

namespace Picture
{
}

namespace Pet
{
}

namespace Mining
{
}

namespace MapElement
{
}

namespace Map
{
}

namespace Login
{
}

namespace Lib.json
{
}

namespace EquipOperate
{
}

namespace EquipIdenfity
{
}

namespace EquipEnchase
{
}

namespace Designer.Table
{
}

namespace DataProcess
{
}

namespace CommonTools
{
}

namespace HUD.Bubble
{
}

namespace Marriage.Topic
{
}

namespace UnityEngine.UI
{
}

namespace Table
{
}

namespace GoodsDatas
{
}

namespace Packages
{
}

namespace Pathea
{
}

namespace Battle
{
}

namespace AppCore
{
}

namespace Engine.Utility
{
}
