// Stand-in for the Adfurikun reward-video SDK's Unity utility: ad services are not rebuilt, so no
// video is fetched or shown; it reports to the object it was handed the statuses of a video that
// was prepared and then played through.
using System.Collections;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
    public enum ADF_MovieStatus
    {
        PREPARE_SUCCESS,
        START_PLAYING,
        FINISH_PLAYING,
        FAIL_PLAYING,
        CLOSE_PLAYING
    }

    private GameObject srcObject;

    public void setMovieRewardSrcObject(GameObject obj)
    {
        srcObject = obj;
        Report(ADF_MovieStatus.PREPARE_SUCCESS);
    }

    public void playMovieReward()
    {
        Report(ADF_MovieStatus.START_PLAYING);
        Report(ADF_MovieStatus.FINISH_PLAYING);
        Report(ADF_MovieStatus.CLOSE_PLAYING);
    }

    // The status, the name of the app that played the video and its parameter string.
    private void Report(ADF_MovieStatus status)
    {
        srcObject.SendMessage("MovieRewardCallback", new ArrayList { (int)status, "stand-in", "" });
    }
}
