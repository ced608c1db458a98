internal sealed class RecordBuffer {
	private double firstNumber = 0.0;

	private double secondNumber = 0.0;

	private double thirdNumber = 0.0;

	private string firstText = string.Empty;

	private string secondText = string.Empty;

	private string thirdText = string.Empty;

	private string fourthText = string.Empty;

	private string fifthText = string.Empty;

	private string sixthText = string.Empty;

	private string seventhText = string.Empty;

	private string eighthText = string.Empty;

	private string ninthText = string.Empty;

	private string tenthText = string.Empty;

	public RecordBuffer() {
		this.firstText = string.Empty;
		this.secondText = string.Empty;
		this.thirdText = string.Empty;
		this.fourthText = string.Empty;
		this.fifthText = string.Empty;
		this.sixthText = string.Empty;
		this.seventhText = string.Empty;
		this.eighthText = string.Empty;
		this.ninthText = string.Empty;
		this.tenthText = string.Empty;
		this.firstNumber = 0.0;
		this.secondNumber = 0.0;
		this.thirdNumber = 0.0;
	}

	public void ResetAll() {
		this.firstText = string.Empty;
		this.secondText = string.Empty;
		this.thirdText = string.Empty;
		this.fourthText = string.Empty;
		this.fifthText = string.Empty;
		this.sixthText = string.Empty;
		this.seventhText = string.Empty;
		this.eighthText = string.Empty;
		this.ninthText = string.Empty;
		this.tenthText = string.Empty;
		this.firstNumber = 0.0;
		this.secondNumber = 0.0;
		this.thirdNumber = 0.0;
	}

	public void SetFirstText(string value) {
		this.firstText = value;
	}

	public string GetFirstText() {
		return this.firstText;
	}

	public void SetTenthText(string value) {
		this.tenthText = value;
	}

	public string GetTenthText() {
		return this.tenthText;
	}

	public void SetSecondText(string value) {
		this.secondText = value;
	}

	public string GetSecondText() {
		return this.secondText;
	}

	public void SetThirdText(string value) {
		this.thirdText = value;
	}

	public string GetThirdText() {
		return this.thirdText;
	}

	public void SetFourthText(string value) {
		this.fourthText = value;
	}

	public string GetFourthText() {
		return this.fourthText;
	}

	public void SetEighthText(string value) {
		this.eighthText = value;
	}

	public string GetEighthText() {
		return this.eighthText;
	}

	public void SetNinthText(string value) {
		this.ninthText = value;
	}

	public string GetNinthText() {
		return this.ninthText;
	}

	public void SetFifthText(string value) {
		this.fifthText = value;
	}

	public string GetFifthText() {
		return this.fifthText;
	}

	public void SetSixthText(string value) {
		this.sixthText = value;
	}

	public string GetSixthText() {
		return this.sixthText;
	}

	public void SetSeventhText(string value) {
		this.seventhText = value;
	}

	public string GetSeventhText() {
		return this.seventhText;
	}

	public void SetFirstNumber(double value) {
		this.firstNumber = value;
	}

	public double GetFirstNumber() {
		return this.firstNumber;
	}

	public void SetSecondNumber(double value) {
		this.secondNumber = value;
	}

	public double GetSecondNumber() {
		return this.secondNumber;
	}

	public void SetThirdNumber(double value) {
		this.thirdNumber = value;
	}

	public double GetThirdNumber() {
		return this.thirdNumber;
	}
}
