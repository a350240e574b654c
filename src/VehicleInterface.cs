
namespace MyGarage
{
    // Implemented by Vehicle; nothing is called through it, so it holds no members.
    public interface VehicleInterface
    {
    }
}
