using OpenTK.Graphics.OpenGL;
using System;
using System.IO;

namespace Belraren.OpenGL
{
    public class ShaderProgram
    {
        private int program;

        int CompileShaders()
        {
            // Only one stage is attached, so the program links with the file treated as a fragment
            // shader.
            var vertexShader = GL.CreateShader(ShaderType.FragmentShader);
            GL.ShaderSource(vertexShader, System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "shader", "striped.shader")));
            
            GL.CompileShader(vertexShader);

            var program = GL.CreateProgram();
            GL.AttachShader(program, vertexShader);
            GL.LinkProgram(program);
            // The shader can be detached and deleted after linking; the linked program keeps its
            // code.
            GL.DetachShader(program, vertexShader);
            GL.DeleteShader(vertexShader);
            return program;
        }

        public void OnLoad()
        {
            if (IsLegacyOpenGL())
                return;
            this.program = this.CompileShaders();
        }
        public void Exit()
        {
            if (IsLegacyOpenGL())
                return;
            GL.DeleteProgram(this.program);
        }

        /// <summary>
        /// Always false, so the early returns in OnLoad and Exit are never taken.
        /// </summary>
        public bool IsLegacyOpenGL() => false;
    }
}
