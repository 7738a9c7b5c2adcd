/*
 * Runs a coin roulette: each frame until Stop is pressed it shows a new random amount, and Stop
 * adds the shown amount to the account's coins and swaps Stop for Close.
 */
using UnityEngine;
using System.Collections.Generic;
using Random = UnityEngine.Random;

public class PopupRandomCoin : PopupBase
{
    public UIButton btnClose;
	public UIButton btnStop;
	public UILabel txtCoin;
	bool isEnd;
	int mValue;

	private void Start()
	{
		btnClose.SetEventOnClick((go) =>
			{
				Hide();
			});
		btnStop.SetEventOnClick((go) =>
			{
				isEnd = true;
				GameManager.ACCOUNT.totalCoin += mValue;
				btnClose.SetActive(true);
				btnStop.SetActive(false);
                txtCoin.text = mValue.ToString() + "\nGold Get!";
			});
	}

	protected override void OnShow(PopupBase.IParam param)
	{
		isEnd = false;
		mValue = 0;

		btnClose.SetActive(false);
		btnStop.SetActive(true);
	}

	protected override void OnHide()
	{
	}

	void Update()
	{
		if(isEnd)
			return;

		int max = 10000;

		List<int> list = new List<int>();
		list.Add(Random.Range(100, max));
		list.Add(Mathf.CeilToInt(Mathf.Sin(Random.Range(0f, 1f)) * Random.Range(100, max)));
		list.Add(Random.Range(1000, max));

		// The smallest of three draws wins, which pulls results toward low amounts; the sine term
		// can come out as 0, so a result can be 0.
		mValue = Mathf.Min(list.ToArray());

		txtCoin.text = mValue.ToString();
	}
}
