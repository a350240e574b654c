namespace MyGarage
{
    /// <summary>
    /// Car sits in this file beside Motorcycle and extends Vehicle directly.
    /// </summary>
    public class Car : Vehicle
    {
        public int seats { get; set; }
        
        public Car(string name, int id, int maxSpeed, int wheelCount, int seats) : base(name, id, maxSpeed, wheelCount)
        {
            this.seats = seats;
        }

        public override string ToString()
        {
            return $"Car id {id} name {name} max speed {maxSpeed} wheel count {wheelCount} has seats {seats}";
        }
    }
    /// <summary>
    /// Inheriting from Bike gives Motorcycle the horn flag, and a Motorcycle is also a Bike.
    /// </summary>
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
