using UnityEngine;
using UnityEngine.Playables;
namespace DALTELIO
{
	public class PlayTrack : MonoBehaviour 
	{
		public class PlayerInfo
		{
			public string Name { get; set; }
			public int Age { get; set; }//默認屬性
			public CharacterType Race { get; set; }


		}

		public enum CharacterType{
			/// <summary>
			/// Explicit values spaced by 10.
			/// </summary>
			Oger = 10,Human = 20, Orc = 30, Elf = 40
		}
		
		// Use this for initialization
		void Start () 
		{
		}
		
		// Update is called once per frame
		void Update () 
		{
		
		}
	}
}
