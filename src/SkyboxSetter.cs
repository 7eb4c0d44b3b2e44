/*
 * Puts one of five skybox materials on the main camera, chosen either at random or by the local
 * hour.
 */
using UnityEngine;

public class SkyboxSetter : MonoBehaviour
{
	public static SkyboxSetter instance;
	public Material day1,day2,dusk1,dusk2,night1;

	private void Awake() {
	}
	#region Handling Skybox
	public void randomSkybox()
	{
		// The integer overload of Random.Range excludes its maximum, so rand runs from 1 to 5, one
		// value per material.
		int rand = Random.Range(1,6);
		if(rand==1)
		{
			// Each branch needs Camera.main to exist and to carry a Skybox component.
			Camera.main.GetComponent<Skybox>().material = day1;
		}
		else if(rand==2)
		{
			Camera.main.GetComponent<Skybox>().material = dusk1;
		}
		else if(rand==3)
		{
			Camera.main.GetComponent<Skybox>().material = dusk2;
		}
		else if(rand==4)
		{
			Camera.main.GetComponent<Skybox>().material = day2;
		}
		else
		{
			Camera.main.GetComponent<Skybox>().material = night1;
		}
	}
	public void timedSkybox()
	{
	System.DateTime now = System.DateTime.Now;

  		int curHour = now.Hour;

 		// Hours 7–10 use day1, 11–13 day2, 14–16 dusk1 and 17–20 dusk2; hours 21 through 6 fall to
 		// night1.
 		if(curHour>=7 && curHour<11)
  		{
      		 Camera.main.GetComponent<Skybox>().material = day1;
   		 }
		  else if(curHour>=11 && curHour<14)
		  {
			Camera.main.GetComponent<Skybox>().material = day2;
		  }
    	  else if(curHour>=14 && curHour<17)
		  { 
			Camera.main.GetComponent<Skybox>().material = dusk1;
		  }
    	  else if(curHour>=17 && curHour<21)
		  {
			Camera.main.GetComponent<Skybox>().material = dusk2;
		  }
		else
		{
			Camera.main.GetComponent<Skybox>().material = night1;
		}

	}
	#endregion
}
