/*
 * Builds a resource-cost panel from a 16-entry array of required amounts, one slot per resource in
 * a fixed order. Compouse hides each resource whose amount is zero, shows and labels the others,
 * and checks each amount against the matching DATA field, marking shortfalls in red and clearing
 * accessDonation. Alongside, it fills newResourse with the DATA amount minus the requirement for
 * each slot it can cover. Shown icons are gathered in slot order and then laid out on a centred
 * grid of up to two rows.
 */
using UnityEngine;

/// <summary>
/// Index i of the input array, newResourse, the obj fields and the res fields all refer to the same
/// resource; the 16 cases of Compouse fix that mapping.
/// </summary>
public class ResourseDonation : MonoBehaviour {
	
	
	/// <summary>
	/// Icons for slots 0 to 15 in declaration order; each is switched on or off per call and, if
	/// shown, moved by the layout step.
	/// </summary>
	public GameObject objWood;
	public GameObject objDosk;
	public GameObject objSton;
	public GameObject objBloc;
	public GameObject objFood;
	public GameObject objGlin;
	public GameObject objPosu;
	
	public GameObject objRudaIron;
	public GameObject objRudaGold;
	public GameObject objUgol;
	public GameObject objIron;
	public GameObject objGold;
	
	public GameObject objZern;
	public GameObject objMuka;
	
	public GameObject objDiam;
	public GameObject objRing;
	
	/// <summary>
	/// Labels for the same slots, given the required amount as text and a colour that signals
	/// whether the DATA amount covers it.
	/// </summary>
	public TextMesh resWood;
	public TextMesh resDosk;
	public TextMesh resSton;
	public TextMesh resBloc;
	public TextMesh resFood;
	public TextMesh resGlin;
	public TextMesh resPosu;
	
	public TextMesh resRudaIron;
	public TextMesh resRudaGold;
	public TextMesh resUgol;
	public TextMesh resIron;
	public TextMesh resGold;
	
	public TextMesh resZern;
	public TextMesh resMuka;
	
	public TextMesh resDiam;
	public TextMesh resRing;
	
	/// <summary>
	/// After Compouse, true only when no nonzero requirement exceeded its DATA amount; it is reset
	/// to true at the start of each call.
	/// </summary>
	public bool accessDonation;
	
	/// <summary>
	/// Per-slot amounts left after paying the costs, indexed like the input. A slot whose cost is
	/// too high is not written, so it keeps its value from an earlier call; the array holds a full
	/// fresh set only when accessDonation ends true.
	/// </summary>
	public int[] newResourse=new int[16];
	
	/// <summary>
	/// Expects massiveRes to have at least 16 elements, since each case indexes it directly; a
	/// shorter array throws IndexOutOfRangeException. Costs are compared with "&gt;", so a cost
	/// equal to the DATA amount passes and leaves 0.
	/// </summary>
	public void Compouse(int[] massiveRes){
		
		// Holds only the icons that end up shown, packed from index 0 in slot order; 16 entries
		// suffice because each slot adds at most one.
		GameObject[] countObject=new GameObject[16];
		
		// Count of shown icons; it ends between 0 and 16 and selects the layout case below.
		byte j=0;
		accessDonation=true;
		
		// The switch maps each i to its own slot, so the slots are visited in fixed order, and
		// that order decides which grid position each shown icon gets.
		for(int i=0;i<16;i++){
			
			switch(i){
				case 0:
				// A zero cost hides the icon and carries the DATA amount over unchanged, so a slot
				// with no cost is still written in newResourse.
				if(massiveRes[0]==0){
					objWood.SetActive(false);
					newResourse[0]=DATA.resLog;
				}
				else{
						 objWood.SetActive(true);
						 // Concatenating with "" turns the int into its decimal text.
						 resWood.text=""+massiveRes[0];
	          // Example: a cost of 5 against a DATA.resLog of 3 shows red and clears
	          // accessDonation while newResourse[0] is left untouched; a cost of 3 against 5 gets
	          // the normal colour and stores 2.
	          if(massiveRes[0]>DATA.resLog){resWood.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resWood.color=new Color(1,0.89f,0.58f,1);newResourse[0]=DATA.resLog-massiveRes[0];}
						
						
						// Shown icons are packed regardless of whether they are affordable; with
						// costs only in slots 2 and 9, countObject[0] is objSton and
						// countObject[1] is objUgol, and j ends at 2.
						countObject[j]=objWood;
						j++;}
						break;
				// Slots 1 to 15 repeat the slot-0 steps with their own icon, label and DATA field,
				// so a change to the rule has to be made in every case.
				case 1:
				if(massiveRes[1]==0){
					objDosk.SetActive(false);
					newResourse[1]=DATA.resLumber;
				}
				else{
						 objDosk.SetActive(true);
						 resDosk.text=""+massiveRes[1];
						 if(massiveRes[1]>DATA.resLumber){resDosk.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resDosk.color=new Color(1,0.89f,0.58f,1);newResourse[1]=DATA.resLumber-massiveRes[1];}
						
						
						countObject[j]=objDosk;
						j++;}
						break;
				case 2:
				if(massiveRes[2]==0){
					objSton.SetActive(false);
					newResourse[2]=DATA.resStone;
				}
				else{
						 objSton.SetActive(true);
						 resSton.text=""+massiveRes[2];
						 if(massiveRes[2]>DATA.resStone){resSton.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resSton.color=new Color(1,0.89f,0.58f,1);newResourse[2]=DATA.resStone-massiveRes[2];}
						
						
						countObject[j]=objSton;
						j++;}
						break;
				case 3:
				if(massiveRes[3]==0){
					objBloc.SetActive(false);
					newResourse[3]=DATA.resBlock;
				}
				else{
						 objBloc.SetActive(true);
						 resBloc.text=""+massiveRes[3];
						 if(massiveRes[3]>DATA.resBlock){resBloc.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resBloc.color=new Color(1,0.89f,0.58f,1);newResourse[3]=DATA.resBlock-massiveRes[3];}
						
						
						countObject[j]=objBloc;
						j++;}
						break;
				case 4:
				if(massiveRes[4]==0){
					objFood.SetActive(false);
					newResourse[4]=DATA.resFood;
				}
				else{
						 objFood.SetActive(true);
						 resFood.text=""+massiveRes[4];
						 if(massiveRes[4]>DATA.resFood){resFood.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resFood.color=new Color(1,0.89f,0.58f,1);newResourse[4]=DATA.resFood-massiveRes[4];}
						
						
						countObject[j]=objFood;
						j++;}
						break;
				case 5:
				if(massiveRes[5]==0){
					objGlin.SetActive(false);
					newResourse[5]=DATA.resClay;
				}
				else{
						 objGlin.SetActive(true);
						 resGlin.text=""+massiveRes[5];
						 if(massiveRes[5]>DATA.resClay){resGlin.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resGlin.color=new Color(1,0.89f,0.58f,1);newResourse[5]=DATA.resClay-massiveRes[5];}
						
						
						countObject[j]=objGlin;
						j++;}
						break;
				case 6:
				if(massiveRes[6]==0){
					objPosu.SetActive(false);
					newResourse[6]=DATA.resClayware;
				}
				else{
						 objPosu.SetActive(true);
						 resPosu.text=""+massiveRes[6];
						 if(massiveRes[6]>DATA.resClayware){resPosu.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resPosu.color=new Color(1,0.89f,0.58f,1);newResourse[6]=DATA.resClayware-massiveRes[6];}
						
						
						countObject[j]=objPosu;
						j++;}
						break;
				case 7:
				if(massiveRes[7]==0){
					objRudaIron.SetActive(false);
					newResourse[7]=DATA.resMetalOre;
				}
				else{
						 objRudaIron.SetActive(true);
						 resRudaIron.text=""+massiveRes[7];
						 if(massiveRes[7]>DATA.resMetalOre){resRudaIron.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resRudaIron.color=new Color(1,0.89f,0.58f,1);newResourse[7]=DATA.resMetalOre-massiveRes[7];}
						
						
						countObject[j]=objRudaIron;
						j++;}
						break;
				case 8:
				if(massiveRes[8]==0){
					objRudaGold.SetActive(false);
					newResourse[8]=DATA.resGoldOre;
				}
				else{
						 objRudaGold.SetActive(true);
						 resRudaGold.text=""+massiveRes[8];
						 if(massiveRes[8]>DATA.resGoldOre){resRudaGold.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resRudaGold.color=new Color(1,0.89f,0.58f,1);newResourse[8]=DATA.resGoldOre-massiveRes[8];}
						
						
						countObject[j]=objRudaGold;
						j++;}
						break;
				case 9:
				if(massiveRes[9]==0){
					objUgol.SetActive(false);
					newResourse[9]=DATA.resCoal;
				}
				else{
						 objUgol.SetActive(true);
						 resUgol.text=""+massiveRes[9];
						 if(massiveRes[9]>DATA.resCoal){resUgol.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resUgol.color=new Color(1,0.89f,0.58f,1);newResourse[9]=DATA.resCoal-massiveRes[9];}
						
						
						countObject[j]=objUgol;
						j++;}
						break;
				case 10:
				if(massiveRes[10]==0){
					objIron.SetActive(false);
					newResourse[10]=DATA.resMetal;
				}
				else{
						 objIron.SetActive(true);
						 resIron.text=""+massiveRes[10];
						 if(massiveRes[10]>DATA.resMetal){resIron.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resIron.color=new Color(1,0.89f,0.58f,1);newResourse[10]=DATA.resMetal-massiveRes[10];}
						
						
						countObject[j]=objIron;
						j++;}
						break;
				case 11:
				if(massiveRes[11]==0){
					objGold.SetActive(false);
					newResourse[11]=DATA.resGold;
				}
				else{
						 objGold.SetActive(true);
						 resGold.text=""+massiveRes[11];
						 if(massiveRes[11]>DATA.resGold){resGold.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resGold.color=new Color(1,0.89f,0.58f,1);newResourse[11]=DATA.resGold-massiveRes[11];}
						
						
						countObject[j]=objGold;
						j++;}
						break;
				case 12:
				if(massiveRes[12]==0){
					objZern.SetActive(false);
					newResourse[12]=DATA.resGrain;
				}
				else{
						 objZern.SetActive(true);
						 resZern.text=""+massiveRes[12];
						 if(massiveRes[12]>DATA.resGrain){resZern.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resZern.color=new Color(1,0.89f,0.58f,1);newResourse[12]=DATA.resGrain-massiveRes[12];}
						
						
						countObject[j]=objZern;
						j++;}
						break;
				case 13:
				if(massiveRes[13]==0){
					objMuka.SetActive(false);
					newResourse[13]=DATA.resFlour;
				}
				else{
						 objMuka.SetActive(true);
						 resMuka.text=""+massiveRes[13];
						 if(massiveRes[13]>DATA.resFlour){resMuka.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resMuka.color=new Color(1,0.89f,0.58f,1);newResourse[13]=DATA.resFlour-massiveRes[13];}
						
						
						countObject[j]=objMuka;
						j++;}
						break;
				case 14:
				if(massiveRes[14]==0){
					objDiam.SetActive(false);
					newResourse[14]=DATA.resDiamond;
				}
				else{
						 objDiam.SetActive(true);
						 resDiam.text=""+massiveRes[14];
						 if(massiveRes[14]>DATA.resDiamond){resDiam.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resDiam.color=new Color(1,0.89f,0.58f,1);newResourse[14]=DATA.resDiamond-massiveRes[14];}
						
						
						countObject[j]=objDiam;
						j++;}
						break;
				case 15:
				// Last slot; once it is handled, countObject holds exactly j icons and the rest of
				// the array stays null.
				if(massiveRes[15]==0){
					objRing.SetActive(false);
					newResourse[15]=DATA.resRing;
				}
				else{
						 objRing.SetActive(true);
						 resRing.text=""+massiveRes[15];
						 if(massiveRes[15]>DATA.resRing){resRing.color=new Color(1,0.06f,0.06f,1);accessDonation=false;}
						else {resRing.color=new Color(1,0.89f,0.58f,1);newResourse[15]=DATA.resRing-massiveRes[15];}
						
						
						countObject[j]=objRing;
						j++;}
						break;
				default:
						
						break;
			}
		}
		
		// Places the packed icons in rows 0.63 apart, with columns 1.4 apart centred on x = -0.34;
		// the top row takes the larger half, ceil(j/2). When j is 0 or above 8 no case matches and
		// the icons keep whatever positions they had.
		switch(j){
			case 1:
				// A single icon sits at y = -0.315, midway between the two row heights.
				countObject[0].transform.localPosition=new Vector3(-0.34f,-0.315f,0);
				break;
			
			case 2:
				// Two icons stack in one column at x = -0.34, one per row.
				countObject[0].transform.localPosition=new Vector3(-0.34f,0,0);
				countObject[1].transform.localPosition=new Vector3(-0.34f,-0.63f,0);
				break;
				
			case 3:
				// With three, the top row holds two at -1.04 and 0.36 (mean -0.34) and the third
				// sits centred beneath them.
				countObject[0].transform.localPosition=new Vector3(-1.04f,0,0);
				countObject[1].transform.localPosition=new Vector3(0.36f,0,0);
				countObject[2].transform.localPosition=new Vector3(-0.34f,-0.63f,0);
				break;
				
			case 4:
				countObject[0].transform.localPosition=new Vector3(-1.04f,0,0);
				countObject[1].transform.localPosition=new Vector3(0.36f,0,0);
				countObject[2].transform.localPosition=new Vector3(-1.04f,-0.63f,0);
				countObject[3].transform.localPosition=new Vector3(0.36f,-0.63f,0);
				break;
			
			case 5:
				// Five: three on top at -1.74, -0.34 and 1.06, and two below shifted by half a
				// column step, 0.7, so both rows stay centred.
				countObject[0].transform.localPosition=new Vector3(-1.74f,0f,0);
				countObject[1].transform.localPosition=new Vector3(-0.34f,0f,0);
				countObject[2].transform.localPosition=new Vector3(1.06f,0,0);
				countObject[3].transform.localPosition=new Vector3(-1.04f,-0.63f,0);
				countObject[4].transform.localPosition=new Vector3(0.36f,-0.63f,0);
				break;
				
			case 6:
				countObject[0].transform.localPosition=new Vector3(-1.74f,0f,0);
				countObject[1].transform.localPosition=new Vector3(-0.34f,0f,0);
				countObject[2].transform.localPosition=new Vector3(1.06f,0,0);
				countObject[3].transform.localPosition=new Vector3(-1.74f,-0.63f,0);
				countObject[4].transform.localPosition=new Vector3(-0.34f,-0.63f,0);
				countObject[5].transform.localPosition=new Vector3(1.06f,-0.63f,0);
				break;
			
			case 7:
				// Seven: four on top from -2.44 to 1.76 in steps of 1.4, and three below at the
				// three-column positions.
				countObject[0].transform.localPosition=new Vector3(-2.44f,0f,0);
				countObject[1].transform.localPosition=new Vector3(-1.04f,0f,0);
				countObject[2].transform.localPosition=new Vector3(0.36f,0,0);
				countObject[3].transform.localPosition=new Vector3(1.76f,0f,0);
				countObject[4].transform.localPosition=new Vector3(-1.74f,-0.63f,0);
				countObject[5].transform.localPosition=new Vector3(-0.34f,-0.63f,0);
				countObject[6].transform.localPosition=new Vector3(1.06f,-0.63f,0);
				
				
				break;
				case 8:
				// Eight fills two full rows of four, the largest count given a layout.
				countObject[0].transform.localPosition=new Vector3(-2.44f,0f,0);
				countObject[1].transform.localPosition=new Vector3(-1.04f,0f,0);
				countObject[2].transform.localPosition=new Vector3(0.36f,0,0);
				countObject[3].transform.localPosition=new Vector3(1.76f,0f,0);
				countObject[4].transform.localPosition=new Vector3(-2.44f,-0.63f,0);
				countObject[5].transform.localPosition=new Vector3(-1.04f,-0.63f,0);
				countObject[6].transform.localPosition=new Vector3(0.36f,-0.63f,0);
				countObject[7].transform.localPosition=new Vector3(1.76f,-0.63f,0);
				break;			
			
		}
		
	}
}
