/*
 * Motorcycle extends Bike, so it inherits the horn flag and Vehicle's fields and adds an engine
 * size that its ToString line also shows.
 */
namespace MyGarage
{
    public class Motorcycle : Bike
    {
        public int engineSize { get; set; }
        public Motorcycle(string name, int id, int maxSpeed, int wheelCount, bool hasHorn, int engineSize) : base(name, id, maxSpeed, wheelCount, hasHorn)
        {
            this.engineSize = engineSize;
        }

        public override string ToString()
        {
            return $"Motorcycle id {id} name {name} max speed {maxSpeed} wheel count {wheelCount} has horn {hasHorn} engine size {engineSize}";
        }
    }
}
