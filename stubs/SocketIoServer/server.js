// Stand-in for the command center's socket.io server that 020 MirelorCommandClient (in the PAM tray) connects to
// (ServerInfo.SocketIoHost). node server.js <port>: socket.io 2.x on 127.0.0.1:<port>. The center side is HTTP on
// the same port: POST /send {"channel", "src_channel", "message"} emits the event <channel> with [src_channel,
// message] to every client (the payload the client reads); GET /received lists what clients emitted, each as
// {"event", "data"} (the command responses come back on the command's src_channel); GET /clients counts clients.
const http = require('http');
const port = parseInt(process.argv[2], 10);
const received = [];
const server = http.createServer((req, res) => {
  if (req.url.startsWith('/socket.io')) return;
  const reply = (status, body) => { res.writeHead(status, { 'Content-Type': 'application/json' }); res.end(JSON.stringify(body)); };
  if (req.method === 'GET' && req.url === '/received') return reply(200, received);
  if (req.method === 'GET' && req.url === '/clients') return reply(200, { count: Object.keys(io.sockets.sockets).length });
  if (req.method === 'POST' && req.url === '/send') {
    let body = '';
    req.on('data', chunk => { body += chunk; });
    req.on('end', () => {
      const m = JSON.parse(body);
      io.emit(m.channel, [m.src_channel, m.message]);
      reply(200, { sent: m.channel });
    });
    return;
  }
  reply(404, { error: 'not_found' });
});
const io = require('socket.io')(server);
io.on('connection', socket => {
  socket.use((packet, next) => { received.push({ event: packet[0], data: packet[1] }); next(); });
});
server.listen(port, '127.0.0.1', () => console.log('socket.io listening on ' + port));
