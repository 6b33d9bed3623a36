// ErrorDescJPN.cs names this namespace in a using; nothing of it is used.
namespace Tianyu
{
}
