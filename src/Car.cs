namespace MyGarage
{
}
