/*
 * Slides the first child object along world Y with DOTween: Start parks it at -dis, and ShowEmail
 * raises it to dis and later lowers it.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace DALTELIO {
    public class Email : MonoBehaviour {
        GameObject emailTextGo;

        // Start is called before the first frame update
        void Start() {
            emailTextGo = transform.GetChild(0).gameObject;
            emailTextGo.transform.DOMoveY(-dis, 0.01f);
        }
        public float dis = 20;

        public void ShowEmail() {
            // Rises over one second, then after a five-second delay drops to world Y -10 in half a
            // second.
            emailTextGo.transform.DOMoveY(dis, 1).SetEase(Ease.Linear).OnComplete(() =>{
                emailTextGo.transform.DOMoveY(-10,0.5f).SetDelay(5f);
            });
            print("Show Email");
        }

        void HideEmail() {
            emailTextGo.SetActive(false);
        }
    }
}
