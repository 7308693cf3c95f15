/*
 * Swaps the car's sprite to the destroyed picture on die, back on reset.
 */
using UnityEngine;

public class car : MonoBehaviour {

	public Sprite pic_car;
	public Sprite pic_car_die;

	public void die()
	{
		GetComponent<SpriteRenderer>().sprite = pic_car_die;
	}
	public void reset()
	{
		GetComponent<SpriteRenderer>().sprite = pic_car;
	}
}
