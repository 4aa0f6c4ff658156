/*
 * Runs a tutorial focus sequence as one coroutine: it waits for the focus animator to finish its
 * current state, plays a second animation on this object's own Animator, slides this element
 * toward the target while pinning its RectTransform anchors to the matching viewport point, then
 * enables the scene's colliders and shows the tap hand.
 */
using UnityEngine;
using System.Collections;

 public class TutorialFocusElementMover : MonoBehaviour {

  public GameControllerTutorial gameController;
  public Animator tutorialFocusAnimator;
  public Animator tapHandAnimator;
  public Transform focusedHiddenObject;
  public Transform positionForTapHand;
  int tutorialFocusAnimStateHash;
  int tutorialFocusAnimStateHash2;
  int tapHandStateHash;




  void Start()
  {
    // Hashes are computed once so the coroutine can play states without string lookups.
    tutorialFocusAnimStateHash = Animator.StringToHash("Base Layer.MaskHoleAnimation");
    tutorialFocusAnimStateHash2 = Animator.StringToHash("Base Layer.MaskHoleAnimation2");
    tapHandStateHash = Animator.StringToHash("Base Layer.TutorialMoveHand");
  }



  public void StartMoveFocusToObject()
  {
    StartCoroutine("MoveFocusToObject");
  }


  IEnumerator MoveFocusToObject()
  {
    AnimatorStateInfo stateInfo;
    do
    {
      yield return null;
      stateInfo = tutorialFocusAnimator.GetCurrentAnimatorStateInfo(0);
    } while (stateInfo.normalizedTime < 1f);
    yield return new WaitForSeconds(0.5f);
    GetComponent<Animator>().Play(tutorialFocusAnimStateHash2, -1, 0f);
    yield return new WaitForSeconds(0.5f);
    // Movement stops within 1 world unit; at 250 units per second and 60 fps each step covers
    // about 4.17 units.
    while(Vector3.Distance(gameObject.transform.position, focusedHiddenObject.position) > 1.0f)
    {
      yield return null;
      float smoothFactor = 250f;
      gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position, focusedHiddenObject.position, Time.deltaTime * smoothFactor);
      // Setting both anchors to the same viewport point (0 to 1 range) places the UI element at
      // that relative screen position.
      Vector2 screenPos = Camera.main.WorldToViewportPoint(gameObject.transform.position);
      GetComponent<RectTransform>().anchorMin = screenPos;
      GetComponent<RectTransform>().anchorMax = screenPos;
    }
    // Colliders are enabled only after the focus arrives.
    HelperClass.EnableCollidersOnScene(gameController.hiddenObjectsInThisGame);
    yield return new WaitForSeconds(0.5f);
    tapHandAnimator.gameObject.transform.position = positionForTapHand.position;
    tapHandAnimator.gameObject.SetActive(true);
    tapHandAnimator.Play(tapHandStateHash, -1, 0f);
  }


}
