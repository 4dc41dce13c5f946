/*
 * Sends shop network messages from values set in the inspector. Setting _send makes the next
 * FixedUpdate dispatch one message chosen by _msgID, parsing the _params strings as integers. ID
 * 3041 opens a box repeatedly, and ID 3003 buys goods, with two or three parameters choosing the
 * overload.
 */
using UnityEngine;
using Game.Functions;
using msg;

public class MSG_Send : MonoBehaviour {

    public bool _send = false;
    public string[] _params;
    /// <summary>
    /// Selects the branch in _SendMsg; IDs other than 3041 and 3003 send nothing.
    /// </summary>
    public int _msgID = 3041;//默认3041
    public void OpenBox(int boxIndex, int num)
    {
        for (int i = 0; i < num; i++)
        {
            Handlers.CSShopHandler.CSShopOpenBox(boxIndex);
        }
    }

    public void BuyCommonGoods(int sn,int num)
    {
        CSShopBuyCommonGoods msg = new CSShopBuyCommonGoods();
        msg.goodsId = sn;
        // With only two parameters the currency type is fixed at 1.
        msg.currencyType = 1;
        // One message object is sent num times; a num of zero or less sends nothing.
        for (int i = 0; i < num; ++i)
        {
            Net.Send(msg);
        }
    }

    public void BuyCommonGoods(int sn, int currencyID, int num)
    {
        CSShopBuyCommonGoods msg = new CSShopBuyCommonGoods();
        msg.goodsId = sn;
        msg.currencyType = currencyID;
        for (int i = 0; i < num; ++i)
        {
            Net.Send(msg);
        }
    }

    public void FixedUpdate()
    {
        if(_send == true)
        {
            // The flag is cleared before sending, so each time it is set gives exactly one
            // dispatch.
            _send = !_send;
            _SendMsg();
        }
    }

    public void _SendMsg()
    {
        switch(_msgID)
        {
            //3041
            case 3041:
                OpenBox(System.Convert.ToInt32(_params[0]), System.Convert.ToInt32(_params[1]));
                break;
            //3003
            case 3003:
                // For example, params {"5","2"} buys goods 5 twice; any other parameter count
                // sends nothing.
                if(_params.Length == 2)
                {
                    BuyCommonGoods(System.Convert.ToInt32(_params[0]), System.Convert.ToInt32(_params[1]));
                }
                else if (_params.Length == 3)
                {
                    BuyCommonGoods(System.Convert.ToInt32(_params[0]), System.Convert.ToInt32(_params[1]), System.Convert.ToInt32(_params[2]));
                }
                break;
        }
    }

}
