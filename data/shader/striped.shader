#version 120

// Fragment shader: diagonal stripes, eight pixels wide, light and dark grey.
void main()
{
    float stripe = mod(floor((gl_FragCoord.x + gl_FragCoord.y) / 8.0), 2.0);
    gl_FragColor = vec4(vec3(0.6 + 0.3 * stripe), 1.0);
}
