/*
 * A vehicle with a seat count; shared fields go to Vehicle's constructor, and ToString gives the
 * one-line text Program prints and saves.
 */
namespace MyGarage
{
    /// <summary>
    /// Car extends Vehicle directly.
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
}
