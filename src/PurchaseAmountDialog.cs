/*
 * A purchase dialog where the player picks a quantity. SHOW_AMOUNT_PURCHASE sets the price, the
 * available gold and the limit before Start runs. The input field holds the quantity as text. inc,
 * dec and changeValueInputField parse it, adjust amountCounter and write it back together with the
 * total price. Holding an increment or decrement button turns on auto-repeat in Update, and Buy
 * passes the parsed amount to the listener.
 */
using UnityEngine;

using UnityEngine.UI;

public class PurchaseAmountDialog : GameDialog {

	public InputField amount;
	public Text gold;

	private float piecePrice;
	private float totalGold;

	private int amountCounter = 1;

	private int MAX_ELEMENTS = 99;
	/// <summary>
	/// Left at its default of 0, so 0 is the lowest amount changeValueInputField accepts.
	/// </summary>
	private int MIN_ELEMENTS;

	private sbyte coefAutomaticIncDec;
	private bool automaticIncDec;

	public float delayAutomaticIncDec = 0.5f;

	private float countDelay;
	private float countDelayClicks;

	private float MAX_DELAY_CLICKS = 0.6f;

	private float MIN_DELAY_CLICKS = 0.03f;

	private float clicksVelocity;

	void Start () {
	
		// This Start runs instead of the one in GameDialog, so here only the message text is bound
		// and the amount is clamped.
		this.dialogText.text = this.config.getDialogText();

		this.changeValueInputField();
	}

	new void Update(){
		
		// Keeps the Escape handling from the base class.
		base.Update();
		
		if(automaticIncDec){

			// Auto-repeat waits delayAutomaticIncDec first, then steps once per interval.
			if(countDelay <= 0.0f){
			
				if(countDelayClicks <= 0.0f){
					
					if(coefAutomaticIncDec > 0){
						this.inc();
					} else {
						this.dec();
					}

					this.clicksVelocity = this.clicksVelocity + 0.32f;

					if(clicksVelocity > 1.0f){

						clicksVelocity = 1.0f;
					}

					// Each step raises clicksVelocity by 0.32, capped at 1, and the interval is
					// 0.6 - 0.57 * velocity. The intervals run 0.4176, 0.2352, 0.0528, then 0.03
					// seconds.
					countDelayClicks = MAX_DELAY_CLICKS - (MAX_DELAY_CLICKS - MIN_DELAY_CLICKS) * clicksVelocity;
					
				} else {
					countDelayClicks -= Time.deltaTime;
				}
			}	else{
				countDelay -= Time.deltaTime;
			}
		}
	}

	public void setPiecePrice(float price){
	
		this.piecePrice = price;
	
	}
	
	public void setTotalGold(float total){

		this.totalGold = total;
	}

	public void setCountLimit(sbyte limit){

		// An sbyte goes up to 127, so values from 100 to 127 and any negative value fall back to
		// 99. Values from 0 to 99 are used as they are.
		if(limit > 99){

			this.MAX_ELEMENTS = 99;
		} else if(limit < 0){

			this.MAX_ELEMENTS = 99;
		} else {

			this.MAX_ELEMENTS = limit;
		}
	}

	public void pressedIncOrDec(int coef){
		
		automaticIncDec = true;
		
		this.coefAutomaticIncDec = (sbyte)coef;
		
		this.countDelay = this.delayAutomaticIncDec;
		// Negative, so the first repeat fires as soon as the initial delay ends.
		this.countDelayClicks = -1.0f;

		this.clicksVelocity = 0.0f;
	}

	public void unpressedIncOrDec(){
		
		automaticIncDec = false;
	}
	
	public override void onClickButton1(){
		
		if(listener != null){
			
			// The amount is parsed from the field's current text when Buy is clicked.
			listener.onClick(this, GameDialogButton.Buy, int.Parse(this.amount.text));

		} else {
			DestroyImmediate(this.gameObject);
		}
	}
	
	public override void onClickButton2(){
		
		if(listener != null){
			
			listener.onClick(this, GameDialogButton.Cancel, -1);
			
		} else {

			DestroyImmediate(this.gameObject);

		}
	}

	public void inc(){

		// The current text is parsed back first, so a value typed into the field is where the step
		// starts.
		amountCounter = int.Parse(this.amount.text);

		amountCounter++;

		this.updateInputField();
		
	}

	public void dec(){

		amountCounter = int.Parse(this.amount.text);

		amountCounter--;
		
		this.updateInputField();


	}

	public void changeValueInputField(){

		// Text that cannot be parsed, such as an empty field, becomes MIN_ELEMENTS.
		if(!int.TryParse(this.amount.text, out amountCounter)){
			amountCounter = MIN_ELEMENTS;
		}

		if(amountCounter > MAX_ELEMENTS){
			
			amountCounter = MAX_ELEMENTS;
			
		} else if(amountCounter < MIN_ELEMENTS){
			
			amountCounter = MIN_ELEMENTS;
		}
		
		// If the clamped amount costs more than totalGold, it is replaced by the largest
		// affordable count. Example: price 30, gold 100, amount 5 costs 150, which is more than
		// 100. Then 100 / 30 = 3.33, which truncates to 3.
		if(!this.haveGold()){
			
			this.setMaxElements();
		}
		
		this.updateInputField();
	}

	private void updateInputField(){

		this.amount.text = amountCounter + "";
		this.updateGold();
	}

	private void updateGold(){
		
		// The "N" format uses the current culture's digit grouping and two decimal places.
		this.gold.text = ((this.piecePrice * amountCounter).ToString("N"));

	}

	private bool haveGold(){

		return (piecePrice * amountCounter) <= totalGold;
	}

	private void setMaxElements(){

		int maxCount = (int)(totalGold / this.piecePrice);

		// The affordable count is also capped by the purchase limit.
		if(maxCount > MAX_ELEMENTS){
			maxCount = MAX_ELEMENTS;
		}

		amountCounter = maxCount;

		this.updateInputField();
	}
	
}
