/// <summary>
/// The game's progress flags and choices. One instance serves the whole game and outlives level
/// loads, so a scene reads what an earlier scene set.
/// </summary>
public class GameManager {

	public static readonly GameManager Instance = new GameManager();

	public int counter,counter1,new1counter,i_selectedChar,Cap_count1;
	public bool Test1,Test2,Test3,Test4,Test5,Test6,Test7,Test8,Test9,Test10;
	public bool check1,check2,check3,check4,check5,check6,check7,check8,check9,check10,check11,
	check12,check13,check14,check15,check16,check17,check18,check19,check20,check21,check22;
}
