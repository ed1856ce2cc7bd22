/*
 * Draws a quadratic Bezier curve from startPoint to endPoint with a LineRenderer, bent by
 * curvature through a control point beside the midpoint. The curve is built in Start and rebuilt
 * in Update only when an endpoint moved or curvature changed, after which the compared values are
 * recorded. UpdatePoints lets other scripts move both endpoints and redraw at once.
 */
using UnityEngine;

[RequireComponent(typeof(LineRenderer))]  // 确保组件上必须有 LineRenderer
public class ui_wuqidandao_001 : MonoBehaviour
{
    public Transform startPoint;
    public Transform endPoint;
    [Range(0.1f, 50f)]
    public float curvature = 1f;
    [Range(2, 50)]
    public int resolution = 20;
    private LineRenderer lineRenderer;
    private Vector3 lastStartPosition;
    private Vector3 lastEndPosition;
    private float lastCurvature;

    void Start()
    {
        lineRenderer = GetComponent<LineRenderer>();
        UpdateCurve();
        RecordPositions();
    }

    void Update()
    {
        if (PositionsChanged() || CurvatureChanged())
        {
            UpdateCurve();
            RecordPositions();
        }
    }
    /// <summary>
    /// 更新曲线绘制及渲染
    /// </summary>
    void UpdateCurve()
    {
        Vector3[] points = new Vector3[resolution];
        Vector3 controlPoint = CalculateControlPoint(startPoint.position, endPoint.position, curvature);
        for (int i = 0; i < resolution; i++)
        {
            // t runs evenly from 0 to 1 inclusive; with resolution 20 the step is 1/19, so the
            // first and last points are exactly the endpoints.
            float t = i / (float)(resolution - 1);
            points[i] = QuadraticBezier(startPoint.position, controlPoint, endPoint.position, t);
        }
        lineRenderer.positionCount = resolution;
        lineRenderer.SetPositions(points);
    }
    /// <summary>
    /// 二次贝塞尔公式
    /// </summary>
    Vector3 QuadraticBezier(Vector3 p0, Vector3 p1, Vector3 p2, float t)
    {
        float u = 1 - t;
        // Example: start (0,0,0), control (5,1,0) and end (10,0,0) at t 0.5 give (5,0.5,0).
        return u * u * p0 + 2 * u * t * p1 + t * t * p2;
    }
    /// <summary>
    /// 计算控制点
    /// </summary>
    Vector3 CalculateControlPoint(Vector3 start, Vector3 end, float curveStrength)
    {
        Vector3 midpoint = (start + end) / 2;
        Vector3 direction = (end - start).normalized;
        // Built from the x and y of the direction only, with a y part never negative. From (0,0,0)
        // to (10,0,0) the normal is (0,1,0), so curvature 1 puts the control point at (5,1,0).
        Vector3 normal = new Vector3(-Mathf.Sign(direction.x) * Mathf.Abs(direction.y), Mathf.Abs(direction.x), 0).normalized;
        return midpoint + normal * curveStrength;
    }

    //记录并更对比起始点及结束点的位置，若位置有变化则发生了改变
    bool PositionsChanged()
    {
        return startPoint.position != lastStartPosition || endPoint.position != lastEndPosition;
    }
    //curvature控制曲线弯曲的程度，若其数值发生改变，则绘出的曲线发生了改变
    bool CurvatureChanged()
    {
        // Approximately keeps tiny float differences from causing redraws.
        return !Mathf.Approximately(curvature, lastCurvature);
    }

    /// <summary>
    /// 记录起始点及结束点的位置，和curvature的数值
    /// </summary>
    void RecordPositions()
    {
        lastStartPosition = startPoint.position;
        lastEndPosition = endPoint.position;
        lastCurvature = curvature;
    }

    /// <summary>
    /// 外部脚本调用，重新绘制曲线
    /// </summary>
    public void UpdatePoints(Vector3 newStart, Vector3 newEnd)
    {
        startPoint.position = newStart;
        endPoint.position = newEnd;
        // Positions are not recorded here, so the next Update sees them as changed and redraws
        // once more before recording.
        UpdateCurve();
    }
}
