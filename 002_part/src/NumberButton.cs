/*
 * Number stepper with -1 and +1 image buttons around a NumberSprite. Update polls the buttons'
 * pressed state each frame instead of using callbacks. Num reads and writes a float cur clamped to
 * the range from init, so a held button can change it gradually while Num shows the truncated
 * value.
 */
using UnityEngine;

/// <summary>
/// 数字按键，带“+1”“—1”按钮，该控件会自动响应按键事件
/// </summary>
public class NumberButton : MyPanelBase 
{
	const float WaitBeforeContinu = 0.1f;//按钮按下后100ms判断为持续按住
	
	//成员变量
	private int min;
	private int max;
	
	//可视成员变量
	private NumberSprite theNumber;
	private ImageButton btnIncrease;
	private ImageButton btnDecrease;
	
	//运算用成员变量
	private float _cur;
	private float cur
	{
		get
		{
			return _cur;
		}
		set
		{
			if(value < min)
				value = min;
			if(value > max)
				value = max;
			_cur = value;
		}
	}
	
	public int Num
	{
		get
		{
			return (int)cur;
		}
		set
		{
			cur =  value;
		}
	}
	
	//加速值   
	float mNumSpeed;
						
	//当前秒表
	float mDuration;
	/// <summary>
	/// min must not exceed max; num is clamped into the range.
	/// </summary>
	public void init(int min,int max,int num)
    {
		MyDebug.Assert(min <= max,"Assert error!");
		this.min = min;
		this.max = max;
		Num = num;
	}
	
	//私有函数 计算加速值
	float MaxNumSpeed //10s从最小变化到最大
	{
		get
		{
			// Integer division: a range of 0..100 gives 10, and any range under 10 gives 0, so
			// holding a button then never speeds up.
			return (max - min)/10;
		}
	}
	float mNumAddSpeed //按下按钮2秒到最大
	{
		get
		{
			return MaxNumSpeed/2;
		}
	}
	
	
	public override void Start ()
	{
		base.Start ();
		btnDecrease = ComUICtrl.CreateImageButton(gameObject,Vector3.left * 20,"CommonBtnUI/bottonjian",()=>{},string.Empty);
		btnIncrease = ComUICtrl.CreateImageButton(gameObject,Vector3.right * 20,"CommonBtnUI/bottonjia",()=>{},string.Empty);
		theNumber = ComUICtrl.CreateNumSprite(gameObject,Vector3.zero,"ImageNum/Number_09",32,NumberSprite.Align.Center); 
	}
	
	protected override void Update()
	{
		base.Update();
		
		//-1按钮事件
		if(btnDecrease.controlState == UIButton.CONTROL_STATE.PRESSED)
        {
            //立即变化
            if (mDuration >= 0f)
            {
                mDuration = 0f;
                mNumSpeed = 0f;
                Num--;
                // Keeps cur just under the next integer: 5 becomes 4 with cur 4.99, so the gradual
                // decrease takes a full unit before 3 shows.
                cur = Num + 0.99f; //设置后续变化值
            }
            //加速变化
            else if (mDuration < -WaitBeforeContinu)
            {
                mNumSpeed -= mNumAddSpeed*Time.deltaTime;
            }

            mDuration -= Time.deltaTime;
		}
		//+1按钮事件
		else if(btnIncrease.controlState == UIButton.CONTROL_STATE.PRESSED)
		{
		    //立即变化
			if(mDuration <= 0f)
			{
				mDuration = 0f;
				mNumSpeed = 0f;
				Num++;
            }
            //加速变化
            else if (mDuration > WaitBeforeContinu)
            {
                mNumSpeed += mNumAddSpeed*Time.deltaTime;
            }

            mDuration += Time.deltaTime;
		}
		else
		{
			mDuration = 0f;
			mNumSpeed = 0f;
		}
		
		
		//设置新数字
		cur += mNumSpeed*Time.deltaTime;
		theNumber.SetNumber(Num.ToString());
		
		//设置按钮状态
		btnDecrease.controlIsEnabled = Num > min;
		btnIncrease.controlIsEnabled = Num < max;
		
		
	}
	}
