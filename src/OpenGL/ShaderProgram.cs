/*
 * Builds and frees a GL program made from one fragment shader, read from
 * data/shader/striped.shader under the application folder. OnLoad must run with a GL context
 * current, and Exit deletes the program afterwards. IsLegacyOpenGL returns false, so both methods
 * always make their GL calls.
 */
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
            var fragmentShader = GL.CreateShader(ShaderType.FragmentShader);
            GL.ShaderSource(fragmentShader, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "shader", "striped.shader")));
            
            GL.CompileShader(fragmentShader);

            var program = GL.CreateProgram();
            GL.AttachShader(program, fragmentShader);
            GL.LinkProgram(program);
            // Once the program is linked, the shader object is detached and deleted; the linked
            // program keeps its code.
            GL.DetachShader(program, fragmentShader);
            GL.DeleteShader(fragmentShader);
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

        public bool IsLegacyOpenGL() => false;
    }
}
