/*
 * Holds camera and mouse settings, saved as "profile.viewAndControl". It also keeps two
 * short-lived multipliers outside the saved data, one for mouse speed and one for field of view.
 * Each multiplier lapses back to 1 once more than 0.2 s of Time.time has passed since it was last
 * set, so callers must keep setting it each frame to hold it. The lapse is checked lazily whenever
 * the getters read it.
 */
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public class MViewAndControl : ProfileModule<MViewAndControl.InternalData>
    {
        public override ModuleType ModuleType => ModuleType.Options;
        protected override string FilenameAndExtension => "profile.viewAndControl";

        public float FocusCameraDistance
        {
            get => Internal.FocusCameraDistance;
            set => Internal.FocusCameraDistance = value;
        }

        public float Fov
        {
            get => Internal.Fov;
            set => Internal.Fov = value;
        }

        public float GetMouseInvertSign()
        {
            // Returns -1 when the vertical mouse axis is inverted and 1 otherwise, so callers can
            // multiply vertical input by it.
            return Internal.InvertMouseY ? -1f : 1f;
        }

        public float ExternalCameraSpeed
        {
            get => Internal.ExternalCameraSpeed;
            set => Internal.ExternalCameraSpeed = value;
        }

        public float BoostCameraSpeed
        {
            get => Internal.BoostCameraSpeed;
            set => Internal.BoostCameraSpeed = value;
        }

        public bool InvertMouseY
        {
            get => Internal.InvertMouseY;
            set => Internal.InvertMouseY = value;
        }

        public float MouseSpeedY
        {
            get => Internal.MouseSpeedY;
            set => Internal.MouseSpeedY = value;
        }

        public float MouseSpeedX
        {
            get => Internal.MouseSpeedX;
            set => Internal.MouseSpeedX = value;
        }

        public bool TopDownViewLocked
        {
            get => Internal.TopDownViewLocked;
            set => Internal.TopDownViewLocked = value;
        }

        /// <summary>
        /// These live outside InternalData, so they are runtime-only and reset with each new
        /// instance.
        /// </summary>
        private float _mouseSpeedFactor = 1;
        private float _mouseSpeedFactorTime = 0;

        private float _fovFactor = 1;
        private float _fovFactorTime = 0;

        public void SetMouseSpeedFactor(float factor)
        {
            _mouseSpeedFactor = factor;
            // Stamping the time restarts the 0.2 s window.
            _mouseSpeedFactorTime = Time.time;
        }

        public void SetFovFactor(float factor)
        {
            _fovFactor = factor;
            _fovFactorTime = Time.time;
        }

        public Vector3 GetMouseSpeed()
        {
            // For example, a factor of 0.5 set at t = 10 halves both speeds for reads until t =
            // 10.2; the first read after that resets it to 1.
            if (_mouseSpeedFactor != 1 && Mathf.Abs(Time.time - _mouseSpeedFactorTime) > 0.2f)
                _mouseSpeedFactor = 1;
            // The Vector2 converts implicitly to a Vector3 with z = 0.
            return new Vector2(MouseSpeedX * _mouseSpeedFactor, MouseSpeedY * _mouseSpeedFactor);
        }

        public float GetFov()
        {
            // Same lapse rule as the mouse factor, applied to the stored Fov, e.g. 65 with factor
            // 0.5 gives 32.5 until the window ends.
            if (_fovFactor != 1 && Mathf.Abs(Time.time - _fovFactorTime) > 0.2f)
                _fovFactor = 1;
            return Fov * _fovFactor;
        }
        
        public float GetFovFactor()
        {
            // Repeats the lapse check so this returns the same factor GetFov would apply at that
            // moment.
            if (_fovFactor != 1 && Mathf.Abs(Time.time - _fovFactorTime) > 0.2f)
                _fovFactor = 1;
            return _fovFactor;
        }

        public class InternalData
        {
            /// <summary>
            /// Starts at 65.
            /// </summary>
            public float Fov { get; set; } = 65f;

            public bool InvertMouseY { get; set; } = false;

            /// <summary>
            /// This is now the mouse sensitivity
            /// </summary>
            public float MouseSpeedY { get; set; } = 0.15f;

            /// <summary>
            /// This is now the mouse sensitivity
            /// </summary>
            public float MouseSpeedX { get; set; } = 0.15f;

            /// <summary>
            /// Starts at 2 for the normal external camera and 8 for boost.
            /// </summary>
            public float ExternalCameraSpeed { get; set; } = 2f;

            public float BoostCameraSpeed { get; set; } = 8f;

            public bool TopDownViewLocked { get; set; } = true;

            public float FocusCameraDistance { get; set; } = 100f;
        }
    }
}
